/*
 * Wraps a native MJPEG encoder as a subclass of IEncoder and adds quality get, set and range. The
 * base receives an upcast pointer with ownership true, while this class keeps the original pointer
 * and its own flag. Disposal deletes through the derived pointer if owned, then calls base
 * disposal under the same lock.
 */
namespace peak.ipl.encoder {

using System;
using System.Runtime.InteropServices;

public class MJPEGEncoder : IEncoder {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal MJPEGEncoder(IntPtr cPtr, bool cMemoryOwn) : base(libimgPINVOKE.peak_ipl_encoder_MJPEGEncoder_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MJPEGEncoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Always calls base.Dispose, so after any call both handles are zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libimgPINVOKE.delete_peak_ipl_encoder_MJPEGEncoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Quality is passed as a uint and is not checked against QualityRange here.
  /// </summary>
  public void SetQuality(uint quality) {
    libimgPINVOKE.peak_ipl_encoder_MJPEGEncoder_SetQuality(swigCPtr, quality);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetQuality() {
    uint ret = libimgPINVOKE.peak_ipl_encoder_MJPEGEncoder_GetQuality(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The range comes back as a new owning RangeDouble, so disposing it frees that native result.
  /// </summary>
  public RangeDouble QualityRange() {
    RangeDouble ret = new RangeDouble(libimgPINVOKE.peak_ipl_encoder_MJPEGEncoder_QualityRange(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
