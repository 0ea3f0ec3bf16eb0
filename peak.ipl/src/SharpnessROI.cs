/*
 * Wraps a native sharpness region of interest (a rectangle, x and y sampling intervals and a
 * weight) in a managed IDisposable object. Each accessor passes swigCPtr to libimgPINVOKE and then
 * rethrows any exception the native side left pending, so an error shows up right after the call
 * that caused it. swigCMemOwn decides whether Dispose deletes the native object, and swigRelease
 * hands that duty to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace peak {
namespace ipl {
public class SharpnessROI : IDisposable {
  /// <summary>
  /// Native address held in a HandleRef, which keeps this wrapper from being collected while a call
  /// through it is still running; set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before deletion, so
  /// a second Dispose cannot free the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal SharpnessROI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SharpnessROI obj) {
    // A null wrapper becomes a zero handle, so null can still be passed on to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller. It throws if this wrapper does not own the memory;
  /// otherwise it clears the flag so that the Dispose below only zeroes the handle, and returns the
  /// pointer, which is still live.
  /// </summary>
  public static HandleRef swigRelease(SharpnessROI obj) {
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

  ~SharpnessROI() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops the finalizer and an explicit Dispose from both deleting the object. Because
    // the handle is zeroed, any later call falls through the check and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_SharpnessROI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SharpnessROI() : this(libimgPINVOKE.new_peak_ipl_SharpnessROI__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The byte parameters limit each sampling interval to 0–255. The weight enum is passed to native
  /// code as a ushort.
  /// </summary>
  public SharpnessROI(Rect2D rect, byte xSamplingInterval, byte ySamplingInterval, Sharpness.SharpnessROIWeight weight) : this(libimgPINVOKE.new_peak_ipl_SharpnessROI__SWIG_1(Rect2D.getCPtr(rect), xSamplingInterval, ySamplingInterval, (ushort)weight), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Rect2D rect {
    set {
      libimgPINVOKE.peak_ipl_SharpnessROI_rect_set(swigCPtr, Rect2D.getCPtr(value));
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libimgPINVOKE.peak_ipl_SharpnessROI_rect_get(swigCPtr);
      // The Rect2D is created with ownership false, so disposing it never frees the native
      // rectangle. A zero pointer gives null.
      Rect2D ret = (cPtr == IntPtr.Zero) ? null : new Rect2D(cPtr, false);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte xSamplingInterval {
    set {
      libimgPINVOKE.peak_ipl_SharpnessROI_xSamplingInterval_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libimgPINVOKE.peak_ipl_SharpnessROI_xSamplingInterval_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte ySamplingInterval {
    set {
      libimgPINVOKE.peak_ipl_SharpnessROI_ySamplingInterval_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libimgPINVOKE.peak_ipl_SharpnessROI_ySamplingInterval_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Sharpness.SharpnessROIWeight weight {
    set {
      libimgPINVOKE.peak_ipl_SharpnessROI_weight_set(swigCPtr, (ushort)value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The ushort from native code is cast back to the enum without checking that it is a defined
      // member.
      Sharpness.SharpnessROIWeight ret = (Sharpness.SharpnessROIWeight)libimgPINVOKE.peak_ipl_SharpnessROI_weight_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
}
