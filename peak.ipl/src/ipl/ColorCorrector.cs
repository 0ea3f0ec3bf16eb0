/*
 * Wraps a native color corrector that holds correction factors and a saturation value and applies
 * them to images, either in place or into a new image. It can also take a chromatic adapter and a
 * color temperature. Each method passes swigCPtr to libimgPINVOKE and then rethrows any pending
 * native exception. Wrappers created by the public constructors own their native object, and
 * Dispose deletes it only once.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace peak.ipl {

public class ColorCorrector : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native corrector; swigRelease clears it to hand the object
  /// over.
  /// </summary>
  protected bool swigCMemOwn;

  internal ColorCorrector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorCorrector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException if this wrapper does not own its native object. Otherwise it
  /// clears ownership, disposes the wrapper (which only zeroes its handle) and returns the live
  /// pointer.
  /// </summary>
  public static HandleRef swigRelease(ColorCorrector obj) {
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

  ~ColorCorrector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make repeated or concurrent Dispose calls delete the
    // native object at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ColorCorrector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ColorCorrector() : this(libimgPINVOKE.new_peak_ipl_ColorCorrector__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through getCPtr, so other keeps its native object and its ownership. A null other is
  /// passed as a zero handle.
  /// </summary>
  public ColorCorrector(ColorCorrector other) : this(libimgPINVOKE.new_peak_ipl_ColorCorrector__SWIG_1(ColorCorrector.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetColorCorrectionFactors(ColorCorrectionFactors colorCorrectorFactors) {
    libimgPINVOKE.peak_ipl_ColorCorrector_SetColorCorrectionFactors(swigCPtr, peak.ipl.ColorCorrectionFactors.getCPtr(colorCorrectorFactors));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCorrectionFactors ColorCorrectionFactors() {
    // The result wraps a new native factors object with ownership true, so the caller should
    // Dispose it.
    ColorCorrectionFactors ret = new ColorCorrectionFactors(libimgPINVOKE.peak_ipl_ColorCorrector_ColorCorrectionFactors(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float Saturation() {
    float ret = libimgPINVOKE.peak_ipl_ColorCorrector_Saturation(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SaturationMin and SaturationMax read the bounds from the native object. SetSaturation does no
  /// range check on the managed side, so any rejection arrives as a rethrown pending exception.
  /// </summary>
  public float SaturationMin() {
    float ret = libimgPINVOKE.peak_ipl_ColorCorrector_SaturationMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float SaturationMax() {
    float ret = libimgPINVOKE.peak_ipl_ColorCorrector_SaturationMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSaturation(float saturation) {
    libimgPINVOKE.peak_ipl_ColorCorrector_SetSaturation(swigCPtr, saturation);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ApplyChromaticAdaption(ChromaticAdapter chromaticAdapter, uint colorTemperature) {
    // The adapter is passed by handle only and remains owned by the caller's wrapper.
    libimgPINVOKE.peak_ipl_ColorCorrector_ApplyChromaticAdaption(swigCPtr, ChromaticAdapter.getCPtr(chromaticAdapter), colorTemperature);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    // The enum is cast to int for the native call.
    bool ret = libimgPINVOKE.peak_ipl_ColorCorrector_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ProcessInPlace(Image image) {
    // Works on the native image behind the given wrapper. Process, by contrast, wraps whatever
    // native image comes back with ownership true.
    libimgPINVOKE.peak_ipl_ColorCorrector_ProcessInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image Process(Image inputImage) {
    // The returned Image owns its native memory and should be disposed by the caller.
    Image ret = new Image(libimgPINVOKE.peak_ipl_ColorCorrector_Process(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
