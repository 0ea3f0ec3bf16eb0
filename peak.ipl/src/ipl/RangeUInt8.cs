/*
 * Wraps a native byte range defined by a minimum, a maximum and an increment. All three are given
 * at construction, can be read back through accessors, and InRange tests a value for membership.
 * Each accessor calls native code and rethrows any pending native error. The wrapper deletes the
 * native range on Dispose or finalization while it owns it.
 */
namespace peak.ipl {
using System;
using System.Runtime.InteropServices;

public class RangeUInt8 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RangeUInt8(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeUInt8 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is dropped before Dispose, so the range is only detached, and the handle is returned
  /// for the caller to own. Null yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(RangeUInt8 obj) {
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

  ~RangeUInt8() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check together stop the finalizer and Dispose from deleting the same
  /// object twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_RangeUInt8(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public RangeUInt8(byte min, byte max, byte inc) : this(libimgPINVOKE.new_peak_ipl_RangeUInt8(min, max, inc), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte Minimum() {
    byte ret = libimgPINVOKE.peak_ipl_RangeUInt8_Minimum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Maximum() {
    byte ret = libimgPINVOKE.peak_ipl_RangeUInt8_Maximum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Increment() {
    byte ret = libimgPINVOKE.peak_ipl_RangeUInt8_Increment(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Membership is decided entirely by the native call. The wrapper only passes the value across
  /// and rethrows any pending error.
  /// </summary>
  public bool InRange(byte value) {
    bool ret = libimgPINVOKE.peak_ipl_RangeUInt8_InRange(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
