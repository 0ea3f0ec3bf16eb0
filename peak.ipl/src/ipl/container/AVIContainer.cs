/*
 * Wraps a native AVI container as a subclass of IContainer and adds frame-rate get and set. The
 * base receives an upcast pointer with ownership true, while this class keeps the original pointer
 * and its own ownership flag. Disposal first deletes through the derived pointer if owned, then
 * lets the base release its part.
 */
namespace peak.ipl.container {

using System;
using System.Runtime.InteropServices;

public class AVIContainer : IContainer {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal AVIContainer(IntPtr cPtr, bool cMemoryOwn) : base(libimgPINVOKE.peak_ipl_container_AVIContainer_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AVIContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Always calls base.Dispose under the same lock, so after any call both handles are zero and
  /// repeats do nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libimgPINVOKE.delete_peak_ipl_container_AVIContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The frame rate is passed to native code as a double, unchanged.
  /// </summary>
  public void SetFramerate(double fps) {
    libimgPINVOKE.peak_ipl_container_AVIContainer_SetFramerate(swigCPtr, fps);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public double GetFramerate() {
    double ret = libimgPINVOKE.peak_ipl_container_AVIContainer_GetFramerate(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
