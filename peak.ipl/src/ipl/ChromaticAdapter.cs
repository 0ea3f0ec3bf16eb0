/*
 * Wraps a native chromatic adapter object behind a handle. Callers can set a target color space
 * and an adaption algorithm, read a temperature range, and request color correction factors for a
 * color temperature. Every call passes the handle to a libimgPINVOKE entry point and then rethrows
 * any pending native exception, so a failure surfaces right after the call that caused it. The
 * wrapper deletes the native object on Dispose or finalization only while it owns it, and
 * swigRelease hands that ownership to the caller.
 */
namespace peak.ipl {
using System;
using System.Runtime.InteropServices;

public class ChromaticAdapter : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ChromaticAdapter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ChromaticAdapter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before Dispose, so Dispose only zeroes the handle and does not delete the
  /// native object; the original handle is returned and the caller now owns that object. A wrapper
  /// that does not own its object throws, and null yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(ChromaticAdapter obj) {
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

  ~ChromaticAdapter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops an explicit Dispose and the finalizer from both deleting the object. The zero
  /// check makes repeated calls do nothing, and an object that is not owned is only detached, never
  /// deleted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ChromaticAdapter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public enum Algorithm {
    Legacy = 1,
    Bradford = 2
  }

  /// <summary>
  /// Values start at SRGB_D50 = 1 and go up by one, so Adobe_RGB_D65 is 5. They reach native code
  /// as plain ints, so reordering members changes what native code receives.
  /// </summary>
  public enum ColorSpace {
    SRGB_D50 = 1,
    SRGB_D65,
    CIE_RGB_E,
    ECI_RGB_D50,
    Adobe_RGB_D65
  }

  public ChromaticAdapter() : this(libimgPINVOKE.new_peak_ipl_ChromaticAdapter__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ChromaticAdapter(ChromaticAdapter other) : this(libimgPINVOKE.new_peak_ipl_ChromaticAdapter__SWIG_1(ChromaticAdapter.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorSpace TargetColorSpace() {
    ColorSpace ret = (ColorSpace)libimgPINVOKE.peak_ipl_ChromaticAdapter_TargetColorSpace(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetColorSpace(ColorSpace colorSpace) {
    libimgPINVOKE.peak_ipl_ChromaticAdapter_SetTargetColorSpace(swigCPtr, (int)colorSpace);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Algorithm AdaptionAlgorithm() {
    Algorithm ret = (Algorithm)libimgPINVOKE.peak_ipl_ChromaticAdapter_AdaptionAlgorithm(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAdaptionAlgorithm(Algorithm algorithm) {
    libimgPINVOKE.peak_ipl_ChromaticAdapter_SetAdaptionAlgorithm(swigCPtr, (int)algorithm);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public RangeUint32 TemperatureRange() {
    RangeUint32 ret = new RangeUint32(libimgPINVOKE.peak_ipl_ChromaticAdapter_TemperatureRange(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// correctionFactors goes through getCPtr, so a null argument is passed as a zero handle. The
  /// result wraps an owned native object.
  /// </summary>
  public ColorCorrectionFactors CalculateColorCorrectionMatrix(uint colorTemperature, ColorCorrectionFactors correctionFactors) {
    ColorCorrectionFactors ret = new ColorCorrectionFactors(libimgPINVOKE.peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_0(swigCPtr, colorTemperature, ColorCorrectionFactors.getCPtr(correctionFactors)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorCorrectionFactors CalculateColorCorrectionMatrix(uint colorTemperature) {
    ColorCorrectionFactors ret = new ColorCorrectionFactors(libimgPINVOKE.peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_1(swigCPtr, colorTemperature), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
