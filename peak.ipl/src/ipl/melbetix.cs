using System;
using System.Runtime.InteropServices;
using System.Text;

namespace peak.ipl {
  using peak.ipl.container;
  using peak.ipl.encoder;

/// <summary>
/// Wraps a native colour corrector. Instances from the public constructors own their native object
/// and delete it on Dispose or finalization.
/// </summary>
public class ColorCorrector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ColorCorrector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
    // cannot delete the object while a call is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, and the native side receives a null
  /// pointer.
  /// </summary>
  public static HandleRef getCPtr(ColorCorrector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to the caller. The owner flag is cleared first, so the Dispose below
  /// only zeroes this wrapper's handle and never deletes the object. A wrapper that does not own
  /// its object throws, since it has no ownership to pass on.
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

  /// <summary>
  /// Fallback when Dispose is never called. It releases an owned native object on the finalizer
  /// thread.
  /// </summary>
  ~ColorCorrector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer has nothing left to release, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owner flag is cleared before the native delete and the handle is zeroed afterwards. A
  /// second Dispose or a later finalizer run then finds a zero handle and deletes nothing. Both
  /// values of disposing do the same work here.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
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
    // Native errors are stored as pending and rethrown here as managed exceptions. Every native
    // call in these classes is followed directly by this check, so a failure is raised by the call
    // that caused it.
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The source is passed with getCPtr, so other keeps its native object and stays usable. A null
  /// other passes a zero handle.
  /// </summary>
  public ColorCorrector(ColorCorrector other) : this(libimgPINVOKE.new_peak_ipl_ColorCorrector__SWIG_1(ColorCorrector.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetColorCorrectionFactors(ColorCorrectionFactors colorCorrectorFactors) {
    libimgPINVOKE.peak_ipl_ColorCorrector_SetColorCorrectionFactors(swigCPtr, peak.ipl.ColorCorrectionFactors.getCPtr(colorCorrectorFactors));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCorrectionFactors ColorCorrectionFactors() {
    // The returned wrapper owns its native object and deletes it when disposed or finalized.
    ColorCorrectionFactors ret = new ColorCorrectionFactors(libimgPINVOKE.peak_ipl_ColorCorrector_ColorCorrectionFactors(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float Saturation() {
    float ret = libimgPINVOKE.peak_ipl_ColorCorrector_Saturation(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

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
    libimgPINVOKE.peak_ipl_ColorCorrector_ApplyChromaticAdaption(swigCPtr, ChromaticAdapter.getCPtr(chromaticAdapter), colorTemperature);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    // The enum is passed as its underlying int, so renumbering PixelFormatName changes what the
    // native side receives.
    bool ret = libimgPINVOKE.peak_ipl_ColorCorrector_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ProcessInPlace(Image image) {
    libimgPINVOKE.peak_ipl_ColorCorrector_ProcessInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image Process(Image inputImage) {
    // The returned image wrapper owns its native object, so disposing it deletes that object.
    Image ret = new Image(libimgPINVOKE.peak_ipl_ColorCorrector_Process(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Wraps a native signed integer range. Minimum, Maximum, Increment and InRange each query the
/// native object on every call.
/// </summary>
public class RangeInt32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RangeInt32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeInt32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(RangeInt32 obj) {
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

  ~RangeInt32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_RangeInt32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The arguments are passed through unchecked. Any check of min, max and inc happens natively and
  /// surfaces as the pending exception below.
  /// </summary>
  public RangeInt32(int min, int max, int inc) : this(libimgPINVOKE.new_peak_ipl_RangeInt32(min, max, inc), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Minimum() {
    int ret = libimgPINVOKE.peak_ipl_RangeInt32_Minimum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Maximum() {
    int ret = libimgPINVOKE.peak_ipl_RangeInt32_Maximum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Increment() {
    int ret = libimgPINVOKE.peak_ipl_RangeInt32_Increment(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool InRange(int value) {
    bool ret = libimgPINVOKE.peak_ipl_RangeInt32_InRange(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Wraps a native video writer. Each call is a direct forward, and counters, queue state and file
/// size are read fresh from native code every time.
/// </summary>
public class VideoWriter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VideoWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VideoWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(VideoWriter obj) {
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

  ~VideoWriter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_VideoWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VideoWriter() : this(libimgPINVOKE.new_peak_ipl_VideoWriter__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the copy constructors of the other wrappers, this one takes ownership through
  /// swigRelease, so other is disposed and must not be used afterwards. It throws
  /// ApplicationException when other does not own its native object, and a null other passes a zero
  /// handle to the native constructor.
  /// </summary>
  public VideoWriter(VideoWriter other) : this(libimgPINVOKE.new_peak_ipl_VideoWriter__SWIG_1(VideoWriter.swigRelease(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsOpen() {
    bool ret = libimgPINVOKE.peak_ipl_VideoWriter_IsOpen(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Close() {
    libimgPINVOKE.peak_ipl_VideoWriter_Close(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Append(Image image) {
    libimgPINVOKE.peak_ipl_VideoWriter_Append(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public IEncoder Encoder() {
    // The encoder wrapper is created without ownership, so disposing it never deletes the native
    // encoder.
    IEncoder ret = libimgPINVOKE.InstantiateConcreteIEncoder(libimgPINVOKE.peak_ipl_VideoWriter_Encoder(swigCPtr), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IContainer Container() {
    // Created without ownership, so disposing the returned container deletes nothing natively.
    IContainer ret = libimgPINVOKE.InstantiateConcreteIContainer(libimgPINVOKE.peak_ipl_VideoWriter_Container(swigCPtr), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumFramesEncoded() {
    ulong ret = libimgPINVOKE.peak_ipl_VideoWriter_NumFramesEncoded(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumFramesDropped() {
    ulong ret = libimgPINVOKE.peak_ipl_VideoWriter_NumFramesDropped(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong FileSize() {
    ulong ret = libimgPINVOKE.peak_ipl_VideoWriter_FileSize(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ResetFrameCounters() {
    libimgPINVOKE.peak_ipl_VideoWriter_ResetFrameCounters(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQueueSize(int queueSize) {
    libimgPINVOKE.peak_ipl_VideoWriter_SetQueueSize(swigCPtr, queueSize);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public int QueueSize() {
    int ret = libimgPINVOKE.peak_ipl_VideoWriter_QueueSize(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RangeInt32 QueueSizeRange() {
    // The range wrapper owns its native object. Disposing it releases that object, independent of
    // this writer.
    RangeInt32 ret = new RangeInt32(libimgPINVOKE.peak_ipl_VideoWriter_QueueSizeRange(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NumBuffersQueued() {
    int ret = libimgPINVOKE.peak_ipl_VideoWriter_NumBuffersQueued(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// timeout_ms is passed unchanged as an int. How zero or negative values behave is decided
  /// natively.
  /// </summary>
  public void WaitUntilFrameDone(int timeout_ms) {
    libimgPINVOKE.peak_ipl_VideoWriter_WaitUntilFrameDone(swigCPtr, timeout_ms);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void WaitUntilQueueEmpty(int timeout_ms) {
    libimgPINVOKE.peak_ipl_VideoWriter_WaitUntilQueueEmpty(swigCPtr, timeout_ms);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Open(string fileName) {
    libimgPINVOKE.peak_ipl_VideoWriter_Open__SWIG_0(swigCPtr, fileName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Open(string fileName, IContainer container, IEncoder encoder) {
    libimgPINVOKE.peak_ipl_VideoWriter_Open__SWIG_1(swigCPtr, fileName, IContainer.getCPtr(container), IEncoder.getCPtr(encoder));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Unsigned counterpart of RangeInt32 with the same ownership and disposal rules.
/// </summary>
public class RangeUint32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RangeUint32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeUint32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(RangeUint32 obj) {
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

  ~RangeUint32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_RangeUint32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The arguments are passed through unchecked, and any rejection surfaces as the pending
  /// exception below.
  /// </summary>
  public RangeUint32(uint min, uint max, uint inc) : this(libimgPINVOKE.new_peak_ipl_RangeUint32(min, max, inc), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint Minimum() {
    uint ret = libimgPINVOKE.peak_ipl_RangeUint32_Minimum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Maximum() {
    uint ret = libimgPINVOKE.peak_ipl_RangeUint32_Maximum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Increment() {
    uint ret = libimgPINVOKE.peak_ipl_RangeUint32_Increment(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool InRange(uint value) {
    bool ret = libimgPINVOKE.peak_ipl_RangeUint32_InRange(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Wraps a native pair of doubles. Instances from New and the public constructor own their native
/// object.
/// </summary>
public class ScaleFactor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScaleFactor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ScaleFactor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(ScaleFactor obj) {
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

  ~ScaleFactor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ScaleFactor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get and set crosses to native code and nothing is cached in the wrapper, so two reads
  /// reflect any native change made in between.
  /// </summary>
  public double x {
    set {
      libimgPINVOKE.peak_ipl_ScaleFactor_x_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = libimgPINVOKE.peak_ipl_ScaleFactor_x_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double y {
    set {
      libimgPINVOKE.peak_ipl_ScaleFactor_y_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = libimgPINVOKE.peak_ipl_ScaleFactor_y_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passes x and y straight to native code and wraps the result with ownership.
  /// </summary>
  public static ScaleFactor New(double x, double y) {
    ScaleFactor ret = new ScaleFactor(libimgPINVOKE.peak_ipl_ScaleFactor_New(x, y), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScaleFactor() : this(libimgPINVOKE.new_peak_ipl_ScaleFactor(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Wraps native hot-pixel detection and correction. The InPlace methods return non-owning image
/// wrappers, while the others return owned images.
/// </summary>
public class HotpixelCorrection : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HotpixelCorrection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HotpixelCorrection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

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
  /// The source is passed with getCPtr, so other keeps ownership and stays usable.
  /// </summary>
  public HotpixelCorrection(HotpixelCorrection other) : this(libimgPINVOKE.new_peak_ipl_HotpixelCorrection__SWIG_1(HotpixelCorrection.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSensitivity(SensitivityLevel sensitivityLevel) {
    // The level is passed as its int value, so Invalid (0) reaches native code as 0.
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_0(swigCPtr, (int)sensitivityLevel);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSensitivity() {
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_1(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public SensitivityLevel Sensitivity() {
    // The native int is cast without validation. Zero comes back as Invalid, and a value outside 0
    // to 5 comes back as an undefined SensitivityLevel.
    SensitivityLevel ret = (SensitivityLevel)libimgPINVOKE.peak_ipl_HotpixelCorrection_Sensitivity(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGainFactorPercent(uint gainFactorPercent) {
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_0(swigCPtr, gainFactorPercent);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGainFactorPercent() {
    libimgPINVOKE.peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_1(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GainFactorPercent() {
    uint ret = libimgPINVOKE.peak_ipl_HotpixelCorrection_GainFactorPercent(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.Point2DCollection Detect(Image inputImage) {
    // The returned collection owns its native object and deletes it on Dispose or finalization.
    std.Point2DCollection ret = new std.Point2DCollection(libimgPINVOKE.peak_ipl_HotpixelCorrection_Detect(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image Correct(Image inputImage, std.Point2DCollection hotpixels) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_HotpixelCorrection_Correct(swigCPtr, Image.getCPtr(inputImage), std.Point2DCollection.getCPtr(hotpixels)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image CorrectInPlace(Image inputImage, std.Point2DCollection hotpixels) {
    // The returned wrapper is created without ownership, so disposing it never deletes the native
    // image it refers to. Only the wrapper is new here.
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
    // Created without ownership, like CorrectInPlace, so disposing the result deletes nothing
    // natively.
    Image ret = new Image(libimgPINVOKE.peak_ipl_HotpixelCorrection_CorrectAdaptiveInPlace(swigCPtr, Image.getCPtr(inputImage)), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values cross to and from native code as plain ints, so the explicit numbers must stay as they
  /// are.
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
