/*
 * Wraps a native hot-pixel corrector that is configured by a sensitivity level and a gain factor
 * percentage. Detect returns suspected pixel positions as a point collection, which Correct or
 * CorrectInPlace then take back to repair an image. CorrectAdaptive and CorrectAdaptiveInPlace
 * take only the image. Every call passes swigCPtr to libimgPINVOKE and rethrows any pending native
 * exception, and swigCMemOwn decides whether Dispose deletes the native object.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class HotpixelCorrection : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native corrector. swigRelease clears it to transfer ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal HotpixelCorrection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HotpixelCorrection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException unless this wrapper owns its memory. Otherwise it drops ownership,
  /// disposes the wrapper so only the handle is zeroed, and returns the still-valid pointer.
  /// </summary>
  public static HandleRef swigRelease(HotpixelCorrection obj) {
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

  ~HotpixelCorrection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make Dispose idempotent, whether it is reached from the
    // finalizer or called directly.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_HotpixelCorrection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public HotpixelCorrection() : this(libimgPINVOKE.new_peak_ipl_HotpixelCorrection__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through getCPtr, so other keeps ownership of its own native object. A null other
  /// becomes a zero handle.
  /// </summary>
  public HotpixelCorrection(HotpixelCorrection other) : this(libimgPINVOKE.new_peak_ipl_HotpixelCorrection__SWIG_1(HotpixelCorrection.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSensitivity(SensitivityLevel sensitivityLevel) {
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_0(swigCPtr, (int)sensitivityLevel);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSensitivity() {
    // Calls a separate native entry point that takes no level. Read the resulting level back with
    // Sensitivity.
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_1(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public SensitivityLevel Sensitivity() {
    // The native int is cast to the enum without a check; 0 maps to Invalid.
    SensitivityLevel ret = (SensitivityLevel)libimgPINVOKE.peak_ipl_HotpixelCorrection_Sensitivity(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGainFactorPercent(uint gainFactorPercent) {
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_0(swigCPtr, gainFactorPercent);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGainFactorPercent() {
    // This overload sends no value; GainFactorPercent reads back whatever the native object now
    // holds.
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_1(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GainFactorPercent() {
    uint ret = libimgPINVOKE.peak_ipl_HotpixelCorrection_GainFactorPercent(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.Point2DCollection Detect(Image inputImage) {
    // The collection owns its native storage; dispose it after passing it to Correct or
    // CorrectInPlace.
    std.Point2DCollection ret = new std.Point2DCollection(libimgPINVOKE.peak_ipl_HotpixelCorrection_Detect(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image Correct(Image inputImage, std.Point2DCollection hotpixels) {
    // The new Image is created with ownership true, so the caller must dispose it.
    Image ret = new Image(libimgPINVOKE.peak_ipl_HotpixelCorrection_Correct(swigCPtr, Image.getCPtr(inputImage), std.Point2DCollection.getCPtr(hotpixels)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image CorrectInPlace(Image inputImage, std.Point2DCollection hotpixels) {
    // The result is created with ownership false, so disposing the returned Image never frees
    // native memory.
    Image ret = new Image(libimgPINVOKE.peak_ipl_HotpixelCorrection_CorrectInPlace(swigCPtr, Image.getCPtr(inputImage), std.Point2DCollection.getCPtr(hotpixels)), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image CorrectAdaptive(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_HotpixelCorrection_CorrectAdaptive(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image CorrectAdaptiveInPlace(Image inputImage) {
    // Same ownership rule as CorrectInPlace: the returned wrapper does not own the native image.
    Image ret = new Image(libimgPINVOKE.peak_ipl_HotpixelCorrection_CorrectAdaptiveInPlace(swigCPtr, Image.getCPtr(inputImage)), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The usable levels are 1 to 5; Invalid is 0, which is also what an unset or unknown native
  /// value maps to.
  /// </summary>
  public enum SensitivityLevel {
    Invalid = 0,
    SensitivityLevel1 = 1,
    SensitivityLevel2 = 2,
    SensitivityLevel3 = 3,
    SensitivityLevel4 = 4,
    SensitivityLevel5 = 5
  }

}

}
