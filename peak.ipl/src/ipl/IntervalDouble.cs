/*
 * Wraps a native interval of doubles through a handle and reads its bounds and tests a value by
 * native calls. The object either owns the native instance, when built from start and end, or only
 * refers to one passed in with ownership false. Dispose, the finalizer and swigRelease all clear
 * the ownership flag before or instead of deleting, so one wrapper deletes its native instance at
 * most once. After every native call, a pending exception recorded in
 * libimgPINVOKE.SWIGPendingException is rethrown before any result is returned.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class IntervalDouble : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IntervalDouble(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IntervalDouble obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the native pointer to a new owner. It clears ownership first, so the Dispose that
  /// follows only zeroes this wrapper's handle and the returned pointer stays valid. It throws if
  /// this wrapper did not own the memory, and a null argument yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(IntervalDouble obj) {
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

  ~IntervalDouble() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps Dispose and the finalizer from both deleting. Once the handle is zero, later
  /// calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_IntervalDouble(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IntervalDouble(double start, double end) : this(libimgPINVOKE.new_peak_ipl_IntervalDouble(start, end), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public double Start() {
    double ret = libimgPINVOKE.peak_ipl_IntervalDouble_Start(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double End() {
    double ret = libimgPINVOKE.peak_ipl_IntervalDouble_End(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool InInterval(double value) {
    bool ret = libimgPINVOKE.peak_ipl_IntervalDouble_InInterval(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
