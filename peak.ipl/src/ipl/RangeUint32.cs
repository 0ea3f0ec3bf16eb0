/*
 * Wraps a native unsigned 32-bit range given by minimum, maximum and increment. All three are set
 * at construction and read back through getters. InRange asks the native object whether a value
 * fits. After each call, any pending native exception is rethrown.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class RangeUint32 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native range. swigRelease clears it to hand ownership to the
  /// caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal RangeUint32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeUint32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException if this wrapper does not own its memory. Otherwise it gives up
  /// ownership, disposes itself so only the handle is zeroed, and returns the pointer.
  /// </summary>
  public static HandleRef swigRelease(RangeUint32 obj) {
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

  ~RangeUint32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check ensure the native range is deleted at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_RangeUint32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Unsigned parameters rule out negative bounds at compile time. The order of min and max is not
  /// checked on the managed side.
  /// </summary>
  public RangeUint32(uint min, uint max, uint inc) : this(libimgPINVOKE.new_peak_ipl_RangeUint32(min, max, inc), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint Minimum() {
    uint ret = libimgPINVOKE.peak_ipl_RangeUint32_Minimum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Maximum() {
    uint ret = libimgPINVOKE.peak_ipl_RangeUint32_Maximum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Increment() {
    uint ret = libimgPINVOKE.peak_ipl_RangeUint32_Increment(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool InRange(uint value) {
    // Membership is decided natively. A negative int needs an explicit cast before it can be
    // tested here.
    bool ret = libimgPINVOKE.peak_ipl_RangeUint32_InRange(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
