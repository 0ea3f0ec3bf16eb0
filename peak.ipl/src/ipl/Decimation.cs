/*
 * Holds one native decimation object behind a handle and forwards every setting, query and
 * processing call to it through libimgPINVOKE. After each native call the wrapper checks
 * libimgPINVOKE.SWIGPendingException and rethrows any error the native side recorded there.
 * Results that are native objects, such as the Size2D from ExpectedOutputSize and the Image from
 * Process, come back in new wrappers that own their native memory.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class Decimation : IDisposable {
  /// <summary>
  /// Pairing the pointer with this wrapper in a HandleRef keeps the wrapper from being collected,
  /// and so finalized, while a native call that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; a wrapper built with false only drops its
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal Decimation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Decimation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passes the native pointer to a new owner. The flag is cleared before Dispose, so the object is
  /// not deleted, but the wrapper's own handle is zeroed and it can no longer be used. A null
  /// argument yields a zero handle, and a non-owning wrapper throws.
  /// </summary>
  public static HandleRef swigRelease(Decimation obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Decimation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The first call zeroes the handle, so later calls and the finalizer find nothing to free. The
  /// lock keeps two concurrent calls from both deleting the native object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Decimation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Decimation() : this(libimgPINVOKE.new_peak_ipl_Decimation__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Decimation(Decimation other) : this(libimgPINVOKE.new_peak_ipl_Decimation__SWIG_1(Decimation.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No range check is done here; the byte is passed as is, and any error the native call records
  /// is rethrown on the next line.
  /// </summary>
  public void SetDecimationX(byte value) {
    libimgPINVOKE.peak_ipl_Decimation_SetDecimationX(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte DecimationX() {
    byte ret = libimgPINVOKE.peak_ipl_Decimation_DecimationX(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDecimationY(byte value) {
    libimgPINVOKE.peak_ipl_Decimation_SetDecimationY(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte DecimationY() {
    byte ret = libimgPINVOKE.peak_ipl_Decimation_DecimationY(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte DecimationMin() {
    byte ret = libimgPINVOKE.peak_ipl_Decimation_DecimationMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte DecimationMax() {
    byte ret = libimgPINVOKE.peak_ipl_Decimation_DecimationMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pixel format enum is passed as its int value; the returned Size2D owns its native size and
  /// needs its own Dispose.
  /// </summary>
  public Size2D ExpectedOutputSize(Size2D inputSize, PixelFormatName pixelFormat) {
    Size2D ret = new Size2D(libimgPINVOKE.peak_ipl_Decimation_ExpectedOutputSize(swigCPtr, Size2D.getCPtr(inputSize), (int)pixelFormat), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    bool ret = libimgPINVOKE.peak_ipl_Decimation_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps the native result in a new owning Image, so the caller disposes it separately
  /// from inputImage.
  /// </summary>
  public Image Process(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Decimation_Process(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
