/*
 * Wraps a native pair of double scale factors, x and y. Each property get and set goes straight to
 * the native object, and any pending native exception is rethrown afterwards. Instances come
 * either from the default constructor or from the static New, and both own their native object.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class ScaleFactor : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native pair. swigRelease clears it to pass ownership on.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScaleFactor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ScaleFactor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException unless this wrapper owns the memory. Otherwise it drops ownership,
  /// zeroes its handle through Dispose and returns the pointer.
  /// </summary>
  public static HandleRef swigRelease(ScaleFactor obj) {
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

  ~ScaleFactor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check keep the deletion to one time.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ScaleFactor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// No managed copy is kept, so every read returns the current native value.
  /// </summary>
  public double x {
    set {
      libimgPINVOKE.peak_ipl_ScaleFactor_x_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = libimgPINVOKE.peak_ipl_ScaleFactor_x_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double y {
    set {
      libimgPINVOKE.peak_ipl_ScaleFactor_y_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = libimgPINVOKE.peak_ipl_ScaleFactor_y_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Sets both factors at creation. The result owns its native object and should be disposed.
  /// </summary>
  public static ScaleFactor New(double x, double y) {
    ScaleFactor ret = new ScaleFactor(libimgPINVOKE.peak_ipl_ScaleFactor_New(x, y), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScaleFactor() : this(libimgPINVOKE.new_peak_ipl_ScaleFactor(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
