/*
 * Wraps one native image behind a handle and forwards construction, queries, format conversion,
 * scaling, cropping and cloning to libimgPINVOKE. Every call passes the handle plus its arguments,
 * with enums cast to int and other wrappers reduced to their handles through getCPtr. It then
 * rethrows any exception the native side left pending. Each operation that yields an image returns
 * a fresh Image that owns its native memory, so every result must be disposed on its own. The raw
 * IntPtr values from Data, PixelPointer and BackendHandle are not tracked by any wrapper.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class Image : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// This constructor is public but hidden from editor completion. It wraps an existing native
  /// pointer, and cMemoryOwn decides whether Dispose deletes it. Every method below that returns an
  /// Image builds it here with true.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public Image(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Image obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef swigRelease(Image obj) {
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

  /// <summary>
  /// Passes false, but Dispose(bool) ignores that flag. Finalization therefore still deletes an
  /// owned native image when Dispose was never called.
  /// </summary>
  ~Image() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The check on a zero handle makes repeated calls harmless. The flag is cleared before the
  /// native delete, and the handle is zeroed afterwards, so that no later call reaches the freed
  /// object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Image(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native object is created by the chained constructor before this body runs. If the pending
  /// exception is thrown here, the wrapper already owns a pointer, and its finalizer will delete
  /// it.
  /// </summary>
  public Image() : this(libimgPINVOKE.new_peak_ipl_Image__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image(PixelFormat pixelFormat, uint width, uint height) : this(libimgPINVOKE.new_peak_ipl_Image__SWIG_1(peak.ipl.PixelFormat.getCPtr(pixelFormat), width, height), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// buffer is a raw unmanaged address covering bufferSize bytes. This wrapper neither pins nor
  /// frees it, so the caller must keep managed memory pinned for the call.
  /// </summary>
  public Image(PixelFormat pixelFormat, IntPtr buffer, uint bufferSize, uint width, uint height) : this(libimgPINVOKE.new_peak_ipl_Image__SWIG_2(peak.ipl.PixelFormat.getCPtr(pixelFormat), buffer, bufferSize, width, height), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// timestamp_ns is forwarded unchanged; Timestamp reads a ulong back from the native image.
  /// </summary>
  public Image(PixelFormat pixelFormat, uint width, uint height, ulong timestamp_ns) : this(libimgPINVOKE.new_peak_ipl_Image__SWIG_3(peak.ipl.PixelFormat.getCPtr(pixelFormat), width, height, timestamp_ns), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image(PixelFormat pixelFormat, IntPtr buffer, uint bufferSize, uint width, uint height, ulong timestamp_ns) : this(libimgPINVOKE.new_peak_ipl_Image__SWIG_4(peak.ipl.PixelFormat.getCPtr(pixelFormat), buffer, bufferSize, width, height, timestamp_ns), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other reaches the native side as a zero handle, because of how getCPtr handles null.
  /// </summary>
  public Image(Image other) : this(libimgPINVOKE.new_peak_ipl_Image__SWIG_5(Image.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint Width() {
    uint ret = libimgPINVOKE.peak_ipl_Image_Width(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Height() {
    uint ret = libimgPINVOKE.peak_ipl_Image_Height(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call allocates a new owning Size2D, unlike Width and Height, which return plain values.
  /// </summary>
  public Size2D Size() {
    Size2D ret = new Size2D(libimgPINVOKE.peak_ipl_Image_Size(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Coordinates are unsigned, so negative positions cannot be passed, and no bounds check is made
  /// in this wrapper. The returned address belongs to no wrapper.
  /// </summary>
  public IntPtr PixelPointer(uint xPos, uint yPos) {
    IntPtr ret = libimgPINVOKE.peak_ipl_Image_PixelPointer(swigCPtr, xPos, yPos);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ByteCount() {
    uint ret = libimgPINVOKE.peak_ipl_Image_ByteCount(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning PixelFormat wrapper on each call, which needs its own Dispose.
  /// </summary>
  public PixelFormat PixelFormat() {
    PixelFormat ret = new PixelFormat(libimgPINVOKE.peak_ipl_Image_PixelFormat(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned pointer is not owned or tracked here, and nothing in this class links its use to
  /// this image's Dispose.
  /// </summary>
  public IntPtr Data() {
    IntPtr ret = libimgPINVOKE.peak_ipl_Image_Data(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ConversionMode enum crosses as its int value; the overload without it calls a separate
  /// native entry point.
  /// </summary>
  public Image ConvertTo(PixelFormat outputPixelFormat, ConversionMode conversionMode) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertTo__SWIG_0(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), (int)conversionMode), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertTo(PixelFormat outputPixelFormat) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertTo__SWIG_1(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the output memory and its byte size. The returned Image is still wrapped
  /// with ownership set to true.
  /// </summary>
  public Image ConvertTo(PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, ConversionMode conversionMode) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertTo__SWIG_2(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, (int)conversionMode), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertTo(PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertTo__SWIG_3(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// factor and offset are passed unchanged as doubles; the shorter overloads map to their own
  /// native entry points rather than to defaults chosen here.
  /// </summary>
  public Image ConvertToWithFactor(PixelFormat outputPixelFormat, double factor, double offset, ConversionMode conversionMode) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToWithFactor__SWIG_0(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), factor, offset, (int)conversionMode), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToWithFactor(PixelFormat outputPixelFormat, double factor, double offset) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToWithFactor__SWIG_1(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), factor, offset), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToWithFactor(PixelFormat outputPixelFormat, double factor) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToWithFactor__SWIG_2(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), factor), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToWithFactor(PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, double factor, double offset, ConversionMode conversionMode) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToWithFactor__SWIG_3(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, factor, offset, (int)conversionMode), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToWithFactor(PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, double factor, double offset) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToWithFactor__SWIG_4(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, factor, offset), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToWithFactor(PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, double factor) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToWithFactor__SWIG_5(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, factor), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The interval is passed by handle, so a null interval reaches the native call as a zero
  /// pointer.
  /// </summary>
  public Image ConvertToFromInterval(PixelFormat outputPixelFormat, IntervalDouble interval, ConversionMode conversionMode) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToFromInterval__SWIG_0(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), IntervalDouble.getCPtr(interval), (int)conversionMode), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToFromInterval(PixelFormat outputPixelFormat, IntervalDouble interval) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToFromInterval__SWIG_1(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), IntervalDouble.getCPtr(interval)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToFromInterval(PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, IntervalDouble interval, ConversionMode conversionMode) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToFromInterval__SWIG_2(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, IntervalDouble.getCPtr(interval), (int)conversionMode), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image ConvertToFromInterval(PixelFormat outputPixelFormat, IntPtr outputImageBuffer, uint outputImageBufferSize, IntervalDouble interval) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_ConvertToFromInterval__SWIG_3(swigCPtr, peak.ipl.PixelFormat.getCPtr(outputPixelFormat), outputImageBuffer, outputImageBufferSize, IntervalDouble.getCPtr(interval)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The target size is passed by handle, and the algorithm enum as its int value.
  /// </summary>
  public Image Scale(Size2D size, InterpolationAlgorithm algorithm) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_Scale__SWIG_0(swigCPtr, Size2D.getCPtr(size), (int)algorithm), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image Scale(Size2D size) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_Scale__SWIG_1(swigCPtr, Size2D.getCPtr(size)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes a ScaleFactor in place of an absolute size; the result is again a new
  /// owning Image.
  /// </summary>
  public Image Scale(ScaleFactor factor, InterpolationAlgorithm algorithm) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_Scale__SWIG_2(swigCPtr, ScaleFactor.getCPtr(factor), (int)algorithm), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image Scale(ScaleFactor factor) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_Scale__SWIG_3(swigCPtr, ScaleFactor.getCPtr(factor)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No Image is returned; the call hands only buffer and bufferSize to the native side, and
  /// failures show up only through the pending exception.
  /// </summary>
  public void ScaleInto(Size2D size, IntPtr buffer, uint bufferSize, InterpolationAlgorithm algorithm) {
    libimgPINVOKE.peak_ipl_Image_ScaleInto__SWIG_0(swigCPtr, Size2D.getCPtr(size), buffer, bufferSize, (int)algorithm);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ScaleInto(Size2D size, IntPtr buffer, uint bufferSize) {
    libimgPINVOKE.peak_ipl_Image_ScaleInto__SWIG_1(swigCPtr, Size2D.getCPtr(size), buffer, bufferSize);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// pos and size are both passed by handle; a null argument becomes a zero pointer.
  /// </summary>
  public Image Crop(Point2D pos, Size2D size) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_Crop__SWIG_0(swigCPtr, Point2D.getCPtr(pos), Size2D.getCPtr(size)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a size; any default position is decided by the native call.
  /// </summary>
  public Image Crop(Size2D size) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_Crop__SWIG_1(swigCPtr, Size2D.getCPtr(size)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a different native entry point from the copy constructor and wraps the result as owned.
  /// </summary>
  public Image Clone() {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Image_Clone(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native empty state; it does not check whether this wrapper was disposed.
  /// </summary>
  public bool Empty() {
    bool ret = libimgPINVOKE.peak_ipl_Image_Empty(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong Timestamp() {
    ulong ret = libimgPINVOKE.peak_ipl_Image_Timestamp(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes a raw native pointer that no wrapper owns or frees.
  /// </summary>
  public IntPtr BackendHandle() {
    IntPtr ret = libimgPINVOKE.peak_ipl_Image_BackendHandle(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
