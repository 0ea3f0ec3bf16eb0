/*
 * Wraps a native port object behind a handle and exposes its identity strings, access flags, byte
 * order, raw info, URL list and address-based byte reads and writes. Each method passes the stored
 * handle to a native entry point and then checks for a pending exception before returning.
 * Disposal deletes the native object only when this wrapper owns it, and afterwards the handle is
 * zero.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.core
{

    /// <summary>
    /// C++ includes: Port.h
    /// </summary>
    public class Port : global::System.IDisposable {
        /// <summary>
        /// HandleRef keeps this wrapper reachable for the length of each native call; Dispose
        /// resets it to a zero handle.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native port; it is cleared before the delete so a
        /// repeated Dispose or the finalizer cannot delete it a second time.
        /// </summary>
        private bool swigCMemOwnBase;

        internal Port(nint cPtr, bool cMemoryOwn) {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper yields a zero handle, so callers can pass null through to native code.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(Port obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only when Dispose was never called, with disposing set to false.
        /// </summary>
        ~Port() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            // Once the native side has been released, the finalizer would do nothing more, so it
            // is skipped.
            global::System.GC.SuppressFinalize(this);
        }
    protected virtual void Dispose(bool disposing) {
      // The lock serializes concurrent Dispose calls so that the ownership check and the delete
      // happen together.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwnBase) {
             swigCMemOwnBase = false;
             vision_apiPINVOKE.delete_peak_core_Port(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }



  /// <summary>
  /// infoCommand is passed through unchanged, and the returned native result is wrapped as owned by
  /// the new RawInformation.
  /// </summary>
  public RawInformation Info(int infoCommand) {
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_Port_Info(swigCPtr, infoCommand), true);
    // A native failure is stored as a pending exception rather than thrown across the boundary, so
    // every method checks for it after the call and rethrows it here.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ID() {
    string ret = vision_apiPINVOKE.peak_core_Port_ID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Name() {
    string ret = vision_apiPINVOKE.peak_core_Port_Name(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string VendorName() {
    string ret = vision_apiPINVOKE.peak_core_Port_VendorName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ModelName() {
    string ret = vision_apiPINVOKE.peak_core_Port_ModelName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Version() {
    string ret = vision_apiPINVOKE.peak_core_Port_Version(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TLType() {
    string ret = vision_apiPINVOKE.peak_core_Port_TLType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ModuleName() {
    string ret = vision_apiPINVOKE.peak_core_Port_ModuleName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Endianness DataEndianness() {
    // The native integer result is cast directly to Endianness without any range check.
    Endianness ret = (Endianness)vision_apiPINVOKE.peak_core_Port_DataEndianness(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReadable() {
    bool ret = vision_apiPINVOKE.peak_core_Port_IsReadable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsWritable() {
    bool ret = vision_apiPINVOKE.peak_core_Port_IsWritable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAvailable() {
    bool ret = vision_apiPINVOKE.peak_core_Port_IsAvailable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsImplemented() {
    bool ret = vision_apiPINVOKE.peak_core_Port_IsImplemented(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Requests numBytes bytes starting at address; the returned collection owns its native storage.
  /// </summary>
  public std.ByteCollection Read(ulong address, uint numBytes) {
    std.ByteCollection ret = new std.ByteCollection(vision_apiPINVOKE.peak_core_Port_Read(swigCPtr, address, numBytes), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Write(ulong address, std.ByteCollection bytes) {
    // The bytes are passed by handle, and a null collection becomes a zero handle through getCPtr.
    vision_apiPINVOKE.peak_core_Port_Write(swigCPtr, address, std.ByteCollection.getCPtr(bytes));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned collection owns the native URL list and releases it when disposed.
  /// </summary>
  public std.PortURLCollection URLs() {
    std.PortURLCollection ret = new std.PortURLCollection(vision_apiPINVOKE.peak_core_Port_URLs(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
