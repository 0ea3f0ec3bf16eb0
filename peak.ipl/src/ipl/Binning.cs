/*
 * Wraps a native binning operator in a .NET object that holds a native pointer and an ownership
 * flag. Callers create or copy an instance and set the X and Y factors and the mode. Process then
 * returns a new Image wrapper, and ExpectedOutputSize returns a new Size2D wrapper. After every
 * native call, the shared pending-exception slot is checked, so a natively recorded error is
 * rethrown right away. Dispose and the finalizer delete the native object only while the flag is
 * set, and swigRelease clears the flag first so the caller takes over the pointer.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class Binning : IDisposable {
  /// <summary>
  /// Native object address. HandleRef ties it to this wrapper so the wrapper stays reachable while
  /// a native call that receives it is running. It is reset to a zero handle on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete or a
  /// release, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Binning(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null hands the native call a null pointer
  /// instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(Binning obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Binning obj) {
    if (obj != null) {
      // Release is refused for a non-owning wrapper because it has no ownership to hand over.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose only zero the handle and skip the native
      // delete. The returned pointer therefore stays valid, and the caller now owns it.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Binning() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes an explicit Dispose with the finalizer or another thread. The zero-handle
  /// test makes a second call a no-op. The disposing argument does not change the steps.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Binning(swigCPtr);
        }
        // The handle is zeroed even when it was not owned, so later calls through this wrapper
        // pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Stored as ushort: Average is 0 and Sum is 1. SetMode sends these values, for example Sum
  /// becomes (ushort)1.
  /// </summary>
  public enum BinningMode : ushort {
    Average,
    Sum
  }

  /// <summary>
  /// The chained constructor creates the native object with ownership before this body checks for a
  /// native error.
  /// </summary>
  public Binning() : this(libimgPINVOKE.new_peak_ipl_Binning__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through a separate native entry point, and the new wrapper owns its own native object.
  /// A null other is passed as a zero handle.
  /// </summary>
  public Binning(Binning other) : this(libimgPINVOKE.new_peak_ipl_Binning__SWIG_1(Binning.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBinningX(byte value) {
    libimgPINVOKE.peak_ipl_Binning_SetBinningX(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte BinningX() {
    byte ret = libimgPINVOKE.peak_ipl_Binning_BinningX(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBinningY(byte value) {
    libimgPINVOKE.peak_ipl_Binning_SetBinningY(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte BinningY() {
    byte ret = libimgPINVOKE.peak_ipl_Binning_BinningY(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// BinningMin and BinningMax are only read here. SetBinningX and SetBinningY send any byte value
  /// without comparing it to them.
  /// </summary>
  public byte BinningMin() {
    byte ret = libimgPINVOKE.peak_ipl_Binning_BinningMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte BinningMax() {
    byte ret = libimgPINVOKE.peak_ipl_Binning_BinningMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result wrapper is created with ownership, so the caller disposes it. inputSize is passed
  /// by handle only and keeps its own ownership.
  /// </summary>
  public Size2D ExpectedOutputSize(Size2D inputSize, PixelFormatName pixelFormat) {
    Size2D ret = new Size2D(libimgPINVOKE.peak_ipl_Binning_ExpectedOutputSize(swigCPtr, Size2D.getCPtr(inputSize), (int)pixelFormat), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMode(Binning.BinningMode mode) {
    libimgPINVOKE.peak_ipl_Binning_SetMode(swigCPtr, (ushort)mode);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Binning.BinningMode Mode() {
    // The native ushort is cast without validation, so an unexpected value yields an unnamed
    // BinningMode.
    Binning.BinningMode ret = (Binning.BinningMode)libimgPINVOKE.peak_ipl_Binning_Mode(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    bool ret = libimgPINVOKE.peak_ipl_Binning_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning Image wrapper. inputImage is passed by handle only and stays owned by its
  /// own wrapper.
  /// </summary>
  public Image Process(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Binning_Process(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
