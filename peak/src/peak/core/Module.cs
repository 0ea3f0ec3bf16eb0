/*
 * Holds a native module pointer and exposes its node map collection and port. Disposal goes
 * through Dispose(bool), either from Dispose, which also suppresses finalization, or from the
 * finalizer. The native object is deleted only when the wrapper was built as its owner.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.core {

public class Module : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal Module(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Module obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Module() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make repeat calls do nothing. A non-owning wrapper only forgets
  /// the pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {

      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          vision_apiPINVOKE.delete_peak_core_Module(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

    }
  }

  public std.NodeMapCollection NodeMaps() {
    std.NodeMapCollection ret = new std.NodeMapCollection(vision_apiPINVOKE.peak_core_Module_NodeMaps(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak.core.Port Port() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_Module_Port(swigCPtr);
    // Returns null for a zero native pointer, otherwise a new Port wrapper that owns it.
    peak.core.Port ret = (cPtr == IntPtr.Zero) ? null : new peak.core.Port(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
