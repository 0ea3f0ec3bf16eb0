/*
 * Wraps a native range of doubles defined by a minimum, a maximum and an increment, and answers
 * whether a value lies in it. The wrapper caches none of the three values: every getter and
 * InRange asks the native object through libimgPINVOKE and then throws any exception pending in
 * SWIGPendingException. swigCMemOwn decides whether Dispose or the finalizer deletes the native
 * range, and swigRelease moves that ownership to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace peak {
namespace ipl {
public class RangeDouble : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RangeDouble(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeDouble obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native range to the caller without deleting it; fails if this wrapper is not the
  /// owner.
  /// </summary>
  public static HandleRef swigRelease(RangeDouble obj) {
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

  ~RangeDouble() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Calling it a second time does nothing because the handle is already zero; a non-owning wrapper
  /// only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_RangeDouble(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The three values go to the native constructor unchanged, and any error it reports is thrown by
  /// the check below.
  /// </summary>
  public RangeDouble(double min, double max, double inc) : this(libimgPINVOKE.new_peak_ipl_RangeDouble(min, max, inc), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public double Minimum() {
    double ret = libimgPINVOKE.peak_ipl_RangeDouble_Minimum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Maximum() {
    double ret = libimgPINVOKE.peak_ipl_RangeDouble_Maximum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Increment() {
    double ret = libimgPINVOKE.peak_ipl_RangeDouble_Increment(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The test is made natively, using the range held by the native object.
  /// </summary>
  public bool InRange(double value) {
    bool ret = libimgPINVOKE.peak_ipl_RangeDouble_InRange(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
}
