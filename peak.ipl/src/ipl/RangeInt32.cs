/*
 * Wraps a native signed 32-bit range given by minimum, maximum and increment;
 * VideoWriter.QueueSizeRange returns one of these. Values are fixed at construction. The getters
 * and InRange query the native object and then rethrow any pending native exception.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class RangeInt32 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native range. Ranges from QueueSizeRange are created owning.
  /// </summary>
  protected bool swigCMemOwn;

  internal RangeInt32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeInt32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to the caller, or throws ApplicationException if this wrapper does
  /// not own it.
  /// </summary>
  public static HandleRef swigRelease(RangeInt32 obj) {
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

  ~RangeInt32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Guarded by a lock and a zero-handle check so the native range is deleted at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_RangeInt32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// There is no managed check on min, max or inc. Any native rejection surfaces through the
  /// pending-exception check below.
  /// </summary>
  public RangeInt32(int min, int max, int inc) : this(libimgPINVOKE.new_peak_ipl_RangeInt32(min, max, inc), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Minimum() {
    int ret = libimgPINVOKE.peak_ipl_RangeInt32_Minimum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Maximum() {
    int ret = libimgPINVOKE.peak_ipl_RangeInt32_Maximum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Increment() {
    int ret = libimgPINVOKE.peak_ipl_RangeInt32_Increment(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool InRange(int value) {
    // The test runs in native code; the managed side only forwards the value and the result.
    bool ret = libimgPINVOKE.peak_ipl_RangeInt32_InRange(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
