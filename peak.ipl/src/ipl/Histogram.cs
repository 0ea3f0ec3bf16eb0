/*
 * Builds a histogram of an Image in native code and exposes its pixel format and a collection of
 * per-channel results. Each channel carries a pixel sum, a pixel count and a list of bins.
 * Histogram and the nested HistogramChannel each hold a native handle and an ownership flag,
 * delete the native object on Dispose or finalization only while they own it, and rethrow any
 * pending native exception after each call. PixelFormat and Channels return wrappers created with
 * ownership, while Bins returns a collection wrapped without ownership.
 */
namespace peak.ipl {
using System;
using System.Runtime.InteropServices;

public class Histogram : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Histogram(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, which is what native calls receive when a null argument is passed.
  /// </summary>
  public static HandleRef getCPtr(Histogram obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before Dispose, so the native object is not deleted, and the handle is
  /// returned for the caller to own. A wrapper that never owned its object throws.
  /// </summary>
  public static HandleRef swigRelease(Histogram obj) {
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

  ~Histogram() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps Dispose and the finalizer from both deleting the object; once the handle is
  /// zero, later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Histogram(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Image.getCPtr turns a null image into a zero handle rather than throwing here. Any native
  /// error is rethrown right after construction.
  /// </summary>
  public Histogram(Image image) : this(libimgPINVOKE.new_peak_ipl_Histogram__SWIG_0(Image.getCPtr(image)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Histogram(Histogram other) : this(libimgPINVOKE.new_peak_ipl_Histogram__SWIG_1(Histogram.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public PixelFormat PixelFormat() {
    PixelFormat ret = new PixelFormat(libimgPINVOKE.peak_ipl_Histogram_PixelFormat(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.HistogramChannelCollection Channels() {
    // The collection is wrapped with the ownership flag true, unlike Bins, which is wrapped
    // without ownership.
    std.HistogramChannelCollection ret = new std.HistogramChannelCollection(libimgPINVOKE.peak_ipl_Histogram_Channels(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

public
  class HistogramChannel : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal HistogramChannel(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Histogram.HistogramChannel obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public static HandleRef swigRelease(Histogram.HistogramChannel obj) {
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

    ~HistogramChannel() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libimgPINVOKE.delete_peak_ipl_Histogram_HistogramChannel(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public ulong PixelSum {
      set {
        libimgPINVOKE.peak_ipl_Histogram_HistogramChannel_PixelSum_set(swigCPtr, value);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        ulong ret = libimgPINVOKE.peak_ipl_Histogram_HistogramChannel_PixelSum_get(swigCPtr);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public ulong PixelCount {
      set {
        libimgPINVOKE.peak_ipl_Histogram_HistogramChannel_PixelCount_set(swigCPtr, value);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        ulong ret = libimgPINVOKE.peak_ipl_Histogram_HistogramChannel_PixelCount_get(swigCPtr);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The setter passes the collection's handle through getCPtr, so a null value becomes a zero
    /// handle.
    /// </summary>
    public std.ULongCollection Bins {
      set {
        libimgPINVOKE.peak_ipl_Histogram_HistogramChannel_Bins_set(swigCPtr, std.ULongCollection.getCPtr(value));
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        // The getter returns null for a zero pointer. Otherwise it wraps the pointer with the
        // ownership flag false, unlike the owned wrappers returned by Channels and PixelFormat.
        IntPtr cPtr = libimgPINVOKE.peak_ipl_Histogram_HistogramChannel_Bins_get(swigCPtr);
        std.ULongCollection ret = (cPtr == IntPtr.Zero) ? null : new std.ULongCollection(cPtr, false);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public HistogramChannel() : this(libimgPINVOKE.new_peak_ipl_Histogram_HistogramChannel(), true) {
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
