using System;
using System.Runtime.InteropServices;

namespace peak {
namespace ipl {
/// <summary>
/// Wraps a native Rect2D through a pointer. swigCMemOwn decides whether this wrapper deletes the
/// native object when it is disposed or finalized.
/// </summary>
public class Rect2D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Rect2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of each P/Invoke call. Without it, the
    // finalizer could free the native object while a call on it is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Rect2D obj) {
    // A null wrapper maps to a zero pointer, which is what the native side receives for a null
    // argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to the caller. The flag is cleared before Dispose, so Dispose only
  /// zeroes the handle and never deletes the object. A null argument yields a zero handle. A
  /// wrapper that does not own its object throws instead of giving away memory it cannot free.
  /// </summary>
  public static HandleRef swigRelease(Rect2D obj) {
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

  ~Rect2D() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released here, so the finalizer would only repeat a no-op.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes an explicit Dispose and any repeat call delete the native object at most once.
    // The flag is cleared before the delete call, so a second pass finds it false.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Rect2D(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls on a disposed wrapper
        // pass a zero pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Rect2D(uint x, uint y, uint width, uint height) : this(libimgPINVOKE.new_peak_ipl_Rect2D__SWIG_0(x, y, width, height), true) {
    // Native errors are stored rather than thrown across the P/Invoke boundary, so every call
    // checks for a pending one afterwards. Here the wrapper already owns the new pointer when the
    // check throws, so its finalizer still runs Dispose on it.
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Rect2D(Point2D point, Size2D size) : this(libimgPINVOKE.new_peak_ipl_Rect2D__SWIG_1(Point2D.getCPtr(point), Size2D.getCPtr(size)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point2D topLeft() {
    // The result is wrapped as owned, so the caller's Point2D frees its own native copy.
    Point2D ret = new Point2D(libimgPINVOKE.peak_ipl_Rect2D_topLeft(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Size2D size() {
    Size2D ret = new Size2D(libimgPINVOKE.peak_ipl_Rect2D_size(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint left() {
    uint ret = libimgPINVOKE.peak_ipl_Rect2D_left(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint right() {
    uint ret = libimgPINVOKE.peak_ipl_Rect2D_right(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint top() {
    uint ret = libimgPINVOKE.peak_ipl_Rect2D_top(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint bottom() {
    uint ret = libimgPINVOKE.peak_ipl_Rect2D_bottom(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size is passed by pointer. A null Size2D reaches the native side as a zero pointer, and
  /// any error it raises is rethrown below.
  /// </summary>
  public void setSize(Size2D size) {
    libimgPINVOKE.peak_ipl_Rect2D_setSize(swigCPtr, Size2D.getCPtr(size));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setWidth(uint width) {
    libimgPINVOKE.peak_ipl_Rect2D_setWidth(swigCPtr, width);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHeight(uint height) {
    libimgPINVOKE.peak_ipl_Rect2D_setHeight(swigCPtr, height);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setX(uint x) {
    libimgPINVOKE.peak_ipl_Rect2D_setX(swigCPtr, x);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setY(uint y) {
    libimgPINVOKE.peak_ipl_Rect2D_setY(swigCPtr, y);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
}
namespace peak {
namespace ipl {
public class SharpnessROI : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SharpnessROI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SharpnessROI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SharpnessROI obj) {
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

  ~SharpnessROI() {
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
          libimgPINVOKE.delete_peak_ipl_SharpnessROI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SharpnessROI() : this(libimgPINVOKE.new_peak_ipl_SharpnessROI__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The weight enum crosses as its ushort value and is cast back the same way in the weight
  /// property.
  /// </summary>
  public SharpnessROI(Rect2D rect, byte xSamplingInterval, byte ySamplingInterval, Sharpness.SharpnessROIWeight weight) : this(libimgPINVOKE.new_peak_ipl_SharpnessROI__SWIG_1(Rect2D.getCPtr(rect), xSamplingInterval, ySamplingInterval, (ushort)weight), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Rect2D rect {
    set {
      libimgPINVOKE.peak_ipl_SharpnessROI_rect_set(swigCPtr, Rect2D.getCPtr(value));
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libimgPINVOKE.peak_ipl_SharpnessROI_rect_get(swigCPtr);
      // The returned wrapper does not own the native Rect2D, so disposing it never deletes it. A
      // zero pointer from the native side comes back as null rather than an empty wrapper.
      Rect2D ret = (cPtr == IntPtr.Zero) ? null : new Rect2D(cPtr, false);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte xSamplingInterval {
    set {
      libimgPINVOKE.peak_ipl_SharpnessROI_xSamplingInterval_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libimgPINVOKE.peak_ipl_SharpnessROI_xSamplingInterval_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte ySamplingInterval {
    set {
      libimgPINVOKE.peak_ipl_SharpnessROI_ySamplingInterval_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = libimgPINVOKE.peak_ipl_SharpnessROI_ySamplingInterval_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Sharpness.SharpnessROIWeight weight {
    set {
      // Same ushort encoding as the constructor. The getter casts the raw value back without
      // checking that it names a defined member.
      libimgPINVOKE.peak_ipl_SharpnessROI_weight_set(swigCPtr, (ushort)value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Sharpness.SharpnessROIWeight ret = (Sharpness.SharpnessROIWeight)libimgPINVOKE.peak_ipl_SharpnessROI_weight_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
}
namespace peak {
namespace ipl {
public class GammaCorrector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GammaCorrector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GammaCorrector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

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
  /// Builds a separate native copy of other, owned by the new wrapper. A null other is passed on as
  /// a zero pointer.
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
    // The pixel format crosses as its int value.
    bool ret = libimgPINVOKE.peak_ipl_GammaCorrector_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ProcessInPlace(Image image) {
    // Changes the image behind the given wrapper; nothing new is allocated on this side.
    libimgPINVOKE.peak_ipl_GammaCorrector_ProcessInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image Process(Image inputImage) {
    // The result is a new native image owned by the returned wrapper, so it is freed when that
    // wrapper is disposed or finalized. If an error is pending, the exception is thrown after the
    // wrapper is built, and the finalizer still disposes it.
    Image ret = new Image(libimgPINVOKE.peak_ipl_GammaCorrector_Process(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
}
namespace peak {
namespace ipl {
public class RangeDouble : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RangeDouble(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeDouble obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(RangeDouble obj) {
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

  ~RangeDouble() {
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
          libimgPINVOKE.delete_peak_ipl_RangeDouble(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// min, max and inc are passed straight to the native constructor. Any check on their order or
  /// sign happens there and surfaces as the pending exception below.
  /// </summary>
  public RangeDouble(double min, double max, double inc) : this(libimgPINVOKE.new_peak_ipl_RangeDouble(min, max, inc), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public double Minimum() {
    double ret = libimgPINVOKE.peak_ipl_RangeDouble_Minimum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Maximum() {
    double ret = libimgPINVOKE.peak_ipl_RangeDouble_Maximum(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Increment() {
    double ret = libimgPINVOKE.peak_ipl_RangeDouble_Increment(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool InRange(double value) {
    // The result comes from the native side, which decides whether the increment and the bounds
    // are part of the test.
    bool ret = libimgPINVOKE.peak_ipl_RangeDouble_InRange(swigCPtr, value);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
}
namespace peak {
namespace ipl {
public class ImageTransformer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageTransformer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageTransformer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(ImageTransformer obj) {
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

  ~ImageTransformer() {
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
          libimgPINVOKE.delete_peak_ipl_ImageTransformer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ImageTransformer() : this(libimgPINVOKE.new_peak_ipl_ImageTransformer__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a separate native copy of other, owned by the new wrapper. A null other becomes a zero
  /// pointer.
  /// </summary>
  public ImageTransformer(ImageTransformer other) : this(libimgPINVOKE.new_peak_ipl_ImageTransformer__SWIG_1(ImageTransformer.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image MirrorUpDown(Image inputImage) {
    // Each non-InPlace transform returns a new image owned by the returned wrapper. The InPlace
    // variants change the given image and return nothing.
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDown(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image MirrorLeftRight(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_MirrorLeftRight(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image MirrorUpDownLeftRight(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDownLeftRight(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void MirrorUpDownInPlace(Image image) {
    libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDownInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MirrorLeftRightInPlace(Image image) {
    libimgPINVOKE.peak_ipl_ImageTransformer_MirrorLeftRightInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MirrorUpDownLeftRightInPlace(Image image) {
    libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDownLeftRightInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image Rotate(Image inputImage, RotationAngle rotationAngle) {
    // The angle crosses as its ushort degree value, for example 270 for Degree90Clockwise.
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_Rotate(swigCPtr, Image.getCPtr(inputImage), (ushort)rotationAngle), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RotateInPlace(Image image, RotationAngle rotationAngle) {
    libimgPINVOKE.peak_ipl_ImageTransformer_RotateInPlace(swigCPtr, Image.getCPtr(image), (ushort)rotationAngle);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values are degrees counterclockwise: a quarter turn clockwise equals 270 degrees
  /// counterclockwise, so Degree90Clockwise is 270 and Degree90Counterclockwise is 90.
  /// </summary>
  public enum RotationAngle : ushort {
    Degree90Counterclockwise = 90,
    Degree90Clockwise = 270,
    Degree180 = 180
  }
}
}
}
