/*
 * Wraps a native version object that is made from three unsigned parts or copied from another
 * Version, and reads its parts and text form back through native calls. Ownership follows the same
 * pattern as Timeout: getCPtr exposes the handle, swigRelease hands ownership away, and Dispose
 * deletes the native object only while this wrapper still owns it.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class Version : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Version(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Version obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Version obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Version() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on the wrapper so that Dispose and the finalizer cannot both delete. Zeroing
  /// the handle afterwards turns later calls into no-ops, and a non-owning wrapper only forgets the
  /// pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_peak_core_Version(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Version(uint major, uint minor, uint subminor) : this(vision_apiPINVOKE.new_peak_core_Version__SWIG_0(major, minor, subminor), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is a fresh owning wrapper around the pointer a native constructor returns, not a
  /// second wrapper around other's pointer. A null other is passed as a zero handle.
  /// </summary>
  public Version(Version other) : this(vision_apiPINVOKE.new_peak_core_Version__SWIG_1(Version.getCPtr(other)), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    // Each getter checks the pending-exception slot after the native call, so a native failure
    // surfaces here as a thrown exception instead of a return value.
    string ret = vision_apiPINVOKE.peak_core_Version_ToString(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Major() {
    uint ret = vision_apiPINVOKE.peak_core_Version_Major(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Minor() {
    uint ret = vision_apiPINVOKE.peak_core_Version_Minor(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Subminor() {
    uint ret = vision_apiPINVOKE.peak_core_Version_Subminor(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
