/*
 * Wraps a native sharpness measure that scores an Image as a double. An algorithm from
 * SharpnessAlgorithm and one or more regions of interest are set on it, and Measure, the setters
 * and the getters all act on the same native instance held in swigCPtr. IsPixelFormatSupported and
 * SupportedPixelFormats let a caller check an image's format before calling Measure. Results that
 * are objects, such as ROIMinSize, GetROIs and SupportedPixelFormats, come back as new wrappers
 * with ownership true, so disposing them frees their native memory. A pending native exception is
 * rethrown after each call.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class Sharpness : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Sharpness(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Sharpness obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership by clearing the flag before Dispose, so the returned pointer is not
  /// deleted. It throws if ownership was not held.
  /// </summary>
  public static HandleRef swigRelease(Sharpness obj) {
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

  ~Sharpness() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the native delete runs only while owned. The zeroed handle makes later calls
  /// no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Sharpness(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Sharpness() : this(libimgPINVOKE.new_peak_ipl_Sharpness__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backed by ushort to match the value SetAlgorithm sends and Algorithm casts back.
  /// </summary>
  public enum SharpnessAlgorithm : ushort {
    Tenengrad = 0,
    MeanScore = 1,
    HistogramVariance = 2,
    Sobel = 3 };

  /// <summary>
  /// A null argument reaches the native copy as a zero handle through getCPtr.
  /// </summary>
  public Sharpness(Sharpness other) : this(libimgPINVOKE.new_peak_ipl_Sharpness__SWIG_1(Sharpness.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The image is passed by handle through Image.getCPtr, and the score is the native double
  /// unchanged.
  /// </summary>
  public double Measure(Image image) {
    double ret = libimgPINVOKE.peak_ipl_Sharpness_Measure(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name goes to native code as its int value.
  /// </summary>
  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    bool ret = libimgPINVOKE.peak_ipl_Sharpness_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.PixelFormatCollection SupportedPixelFormats() {
    std.PixelFormatCollection ret = new std.PixelFormatCollection(libimgPINVOKE.peak_ipl_Sharpness_SupportedPixelFormats(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlgorithm(Sharpness.SharpnessAlgorithm algorithm) {
    libimgPINVOKE.peak_ipl_Sharpness_SetAlgorithm(swigCPtr, (ushort)algorithm);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The ushort from native code is cast without a range check, so an unlisted value still becomes
  /// a SharpnessAlgorithm.
  /// </summary>
  public Sharpness.SharpnessAlgorithm Algorithm() {
    Sharpness.SharpnessAlgorithm ret = (Sharpness.SharpnessAlgorithm)libimgPINVOKE.peak_ipl_Sharpness_Algorithm(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Size2D owns its native result.
  /// </summary>
  public Size2D ROIMinSize() {
    Size2D ret = new Size2D(libimgPINVOKE.peak_ipl_Sharpness_ROIMinSize(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two overloads set a region either as a plain Rect2D or as a SharpnessROI. Null arguments
  /// become zero handles.
  /// </summary>
  public void SetROI(Rect2D roi) {
    libimgPINVOKE.peak_ipl_Sharpness_SetROI__SWIG_0(swigCPtr, Rect2D.getCPtr(roi));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetROI(SharpnessROI sroi) {
    libimgPINVOKE.peak_ipl_Sharpness_SetROI__SWIG_1(swigCPtr, SharpnessROI.getCPtr(sroi));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The whole list is passed by handle to native code.
  /// </summary>
  public void SetROIs(std.SharpnessROIList srois) {
    libimgPINVOKE.peak_ipl_Sharpness_SetROIs(swigCPtr, std.SharpnessROIList.getCPtr(srois));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned list is a new owning wrapper, separate from this object's lifetime.
  /// </summary>
  public std.SharpnessROIList GetROIs() {
    std.SharpnessROIList ret = new std.SharpnessROIList(libimgPINVOKE.peak_ipl_Sharpness_GetROIs(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backed by ushort with the fixed values 33, 66 and 99.
  /// </summary>
  public enum SharpnessROIWeight : ushort {
    Weak = 33,
    Medium = 66,
    Strong = 99
  }

}

}
