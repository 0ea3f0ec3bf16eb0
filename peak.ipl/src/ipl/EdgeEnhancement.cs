/*
 * Wraps a native edge-enhancement operator whose strength is a uint factor. A caller creates or
 * copies the operator, can read DefaultFactor and Range, and sets a factor. It then either applies
 * the operator through the passed Image with ProcessInPlace, or gets a new owning Image from
 * Process. Dispose and the finalizer delete the native object only while the ownership flag is
 * set, and swigRelease hands the pointer off by clearing that flag first.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class EdgeEnhancement : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EdgeEnhancement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(EdgeEnhancement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a non-owning wrapper. Otherwise it clears ownership, disposes only the wrapper and
  /// returns the still-valid pointer to the new owner.
  /// </summary>
  public static HandleRef swigRelease(EdgeEnhancement obj) {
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

  ~EdgeEnhancement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock, and a zero handle means disposal already ran. A repeated Dispose or a later
  /// finalizer therefore does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_EdgeEnhancement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EdgeEnhancement() : this(libimgPINVOKE.new_peak_ipl_EdgeEnhancement__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The copy gets its own owning native object, so disposing either instance does not affect the
  /// other wrapper's pointer.
  /// </summary>
  public EdgeEnhancement(EdgeEnhancement other) : this(libimgPINVOKE.new_peak_ipl_EdgeEnhancement__SWIG_1(EdgeEnhancement.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, and any result goes through the passed image's handle. Process instead
  /// returns a separate owning Image.
  /// </summary>
  public void ProcessInPlace(Image image) {
    libimgPINVOKE.peak_ipl_EdgeEnhancement_ProcessInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image Process(Image image) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_EdgeEnhancement_Process(swigCPtr, Image.getCPtr(image)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    bool ret = libimgPINVOKE.peak_ipl_EdgeEnhancement_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The factor is sent as given; this wrapper does not clamp it to Range().
  /// </summary>
  public void SetFactor(uint factor) {
    libimgPINVOKE.peak_ipl_EdgeEnhancement_SetFactor(swigCPtr, factor);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint Factor() {
    uint ret = libimgPINVOKE.peak_ipl_EdgeEnhancement_Factor(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint DefaultFactor() {
    uint ret = libimgPINVOKE.peak_ipl_EdgeEnhancement_DefaultFactor(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning RangeUint32 wrapper, which the caller should dispose.
  /// </summary>
  public RangeUint32 Range() {
    RangeUint32 ret = new RangeUint32(libimgPINVOKE.peak_ipl_EdgeEnhancement_Range(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
