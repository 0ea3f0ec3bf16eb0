/*
 * Wraps a native gamma corrector that exposes gamma and digital black values with their minimum
 * and maximum, a pixel format check, and processing of an Image either in place or into a new
 * Image. Every member passes swigCPtr to a libimgPINVOKE function and then throws any exception
 * pending in SWIGPendingException, so native errors surface right after the call. Whether the
 * native object is deleted depends on swigCMemOwn. Dispose or the finalizer deletes it only for an
 * owning wrapper, and swigRelease hands ownership to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace peak {
namespace ipl {
public class GammaCorrector : IDisposable {
  /// <summary>
  /// Handle to the native corrector; Dispose replaces it with a zero handle, so later calls pass
  /// IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; false when it only refers to one whose
  /// lifetime is managed elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal GammaCorrector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GammaCorrector obj) {
    // A null wrapper becomes a zero handle, so null can be passed on to native functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives ownership away by clearing swigCMemOwn before Dispose, so the native object survives and
  /// its handle is returned. Throws if this wrapper never owned it; null yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(GammaCorrector obj) {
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

  ~GammaCorrector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make a second Dispose, or the finalizer after Dispose, do
    // nothing. The flag is cleared before the delete call, so delete runs at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_GammaCorrector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public GammaCorrector() : this(libimgPINVOKE.new_peak_ipl_GammaCorrector__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper takes ownership of the native copy made from other's handle, so the two objects
  /// are disposed independently.
  /// </summary>
  public GammaCorrector(GammaCorrector other) : this(libimgPINVOKE.new_peak_ipl_GammaCorrector__SWIG_1(GammaCorrector.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGammaCorrectionValue(float gammaValue) {
    libimgPINVOKE.peak_ipl_GammaCorrector_SetGammaCorrectionValue(swigCPtr, gammaValue);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public float GammaCorrectionValue() {
    float ret = libimgPINVOKE.peak_ipl_GammaCorrector_GammaCorrectionValue(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GammaCorrectionMin() {
    float ret = libimgPINVOKE.peak_ipl_GammaCorrector_GammaCorrectionMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GammaCorrectionMax() {
    float ret = libimgPINVOKE.peak_ipl_GammaCorrector_GammaCorrectionMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDigitalBlack(float digitalBlackValue) {
    libimgPINVOKE.peak_ipl_GammaCorrector_SetDigitalBlack(swigCPtr, digitalBlackValue);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public float DigitalBlack() {
    float ret = libimgPINVOKE.peak_ipl_GammaCorrector_DigitalBlack(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float DigitalBlackMin() {
    float ret = libimgPINVOKE.peak_ipl_GammaCorrector_DigitalBlackMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float DigitalBlackMax() {
    float ret = libimgPINVOKE.peak_ipl_GammaCorrector_DigitalBlackMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    bool ret = libimgPINVOKE.peak_ipl_GammaCorrector_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ProcessInPlace(Image image) {
    // Changes the native image behind the given wrapper; no new Image is created.
    libimgPINVOKE.peak_ipl_GammaCorrector_ProcessInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image Process(Image inputImage) {
    // The result is wrapped with ownership, so the caller must dispose the returned Image to
    // delete its native image.
    Image ret = new Image(libimgPINVOKE.peak_ipl_GammaCorrector_Process(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
}
