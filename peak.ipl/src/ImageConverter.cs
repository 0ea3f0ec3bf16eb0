/*
 * Wraps a native image converter that turns images from one pixel format into another. The sized
 * constructors and PreAllocateConversion pass input and output formats, image size and an image
 * count to the converter before conversion. The Convert overloads take an input image and target
 * format, optionally with a caller buffer, a scale factor and offset, or an interval. Each
 * overload maps to its own native entry point, and every result Image is a new wrapper that owns
 * its native object. Ownership, disposal and exception forwarding follow the same pattern as the
 * other wrappers.
 */
namespace peak {
namespace ipl {
using System;
using System.Runtime.InteropServices;

public class ImageConverter : IDisposable {
  /// <summary>
  /// Pointer to the native converter, zeroed after disposal or release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructors. When true, Dispose deletes the native converter exactly once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ImageConverter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller by returning the still-valid handle and leaving obj disposed.
  /// Throws when obj does not own its converter, and maps null to a zero handle.
  /// </summary>
  public static HandleRef swigRelease(ImageConverter obj) {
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

  ~ImageConverter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, deletes only an owned, nonzero handle and always zeroes the handle, so later
  /// calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ImageConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ImageConverter() : this(libimgPINVOKE.new_peak_ipl_ImageConverter__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes other by handle, so other keeps ownership of its own converter.
  /// </summary>
  public ImageConverter(ImageConverter other) : this(libimgPINVOKE.new_peak_ipl_ImageConverter__SWIG_1(ImageConverter.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Formats are passed by handle, so a null PixelFormat reaches native code as a null pointer.
  /// width, height and imageCount pass through unchanged.
  /// </summary>
  public ImageConverter(PixelFormat inputPixelFormat, PixelFormat outputPixelFormat, uint width, uint height, uint imageCount) : this(libimgPINVOKE.new_peak_ipl_ImageConverter__SWIG_3(PixelFormat.getCPtr(inputPixelFormat), PixelFormat.getCPtr(outputPixelFormat), width, height, imageCount), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses a separate native overload without imageCount rather than filling in a default value
  /// here.
  /// </summary>
  public ImageConverter(PixelFormat inputPixelFormat, PixelFormat outputPixelFormat, uint width, uint height) : this(libimgPINVOKE.new_peak_ipl_ImageConverter__SWIG_4(PixelFormat.getCPtr(inputPixelFormat), PixelFormat.getCPtr(outputPixelFormat), width, height), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the formats, size and image count to the native converter, and nothing is stored in
  /// the managed wrapper.
  /// </summary>
  public void PreAllocateConversion(PixelFormat inputPixelFormat, PixelFormat outputPixelFormat, uint width, uint height, uint imageCount) {
    libimgPINVOKE.peak_ipl_ImageConverter_PreAllocateConversion__SWIG_0(swigCPtr, PixelFormat.getCPtr(inputPixelFormat), PixelFormat.getCPtr(outputPixelFormat), width, height, imageCount);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void PreAllocateConversion(PixelFormat inputPixelFormat, PixelFormat outputPixelFormat, uint width, uint height) {
    libimgPINVOKE.peak_ipl_ImageConverter_PreAllocateConversion__SWIG_1(swigCPtr, PixelFormat.getCPtr(inputPixelFormat), PixelFormat.getCPtr(outputPixelFormat), width, height);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native mode as an int and casts it to the enum. An int with no named member still
  /// becomes an enum value rather than failing.
  /// </summary>
  public ConversionMode ConversionMode() {
    ConversionMode ret = (ConversionMode)libimgPINVOKE.peak_ipl_ImageConverter_ConversionMode(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is handed over as its int value.
  /// </summary>
  public void SetConversionMode(ConversionMode conversionMode) {
    libimgPINVOKE.peak_ipl_ImageConverter_SetConversionMode(swigCPtr, (int)conversionMode);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning collection wrapper around the native result for the given input format.
  /// </summary>
  public std.PixelFormatCollection SupportedOutputPixelFormatNames(PixelFormat inputPixelFormat) {
    std.PixelFormatCollection ret = new std.PixelFormatCollection(libimgPINVOKE.peak_ipl_ImageConverter_SupportedOutputPixelFormatNames(swigCPtr, PixelFormat.getCPtr(inputPixelFormat)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new Image that owns its native object, and inputImage is only passed by handle.
  /// </summary>
  public Image Convert(Image inputImage, PixelFormat outputPixelFormat) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_0(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// outputImageBuffer and outputImageBufferSize are passed on as given, and this wrapper neither
  /// pins, allocates nor checks them, so the caller keeps that memory valid for at least the
  /// duration of the call. The returned Image is still marked as owning its native object.
  /// </summary>
  public Image Convert(Image inputImage, PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_1(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// factor and offset are forwarded unchanged as doubles. The overload without offset calls a
  /// separate native entry point rather than passing a default here.
  /// </summary>
  public Image Convert(Image inputImage, PixelFormat outputPixelFormat, double factor, double offset) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_2(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat), factor, offset), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image Convert(Image inputImage, PixelFormat outputPixelFormat, double factor) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_3(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat), factor), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image Convert(Image inputImage, PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, double factor, double offset) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_4(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, factor, offset), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image Convert(Image inputImage, PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, double factor) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_5(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, factor), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// interval is passed by handle, so a null interval becomes a zero handle.
  /// </summary>
  public Image Convert(Image inputImage, PixelFormat outputPixelFormat, IntervalDouble interval) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_6(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat), IntervalDouble.getCPtr(interval)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Combines the caller buffer with an interval, and the buffer is forwarded unchecked as in the
  /// other buffer overloads.
  /// </summary>
  public Image Convert(Image inputImage, PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, IntervalDouble interval) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageConverter_Convert__SWIG_7(swigCPtr, Image.getCPtr(inputImage), PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, IntervalDouble.getCPtr(interval)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
}
