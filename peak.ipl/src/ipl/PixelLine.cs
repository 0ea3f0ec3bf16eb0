/*
 * Wraps a native object built from an Image, an orientation and an offset, whose channels each
 * hold a list of uint values. The constructor passes the image handle, the orientation as an int
 * and the offset. The accessors read the pixel format, orientation and offset back, and Channels
 * returns a new channel collection from the native side. The nested Channel wrapper exposes one
 * channel's Values. Both classes keep a native pointer plus a flag that decides whether Dispose
 * deletes it.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class PixelLine : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wrappers built here with cMemoryOwn false only borrow the pointer and never delete it.
  /// </summary>
  internal PixelLine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PixelLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Refused for a non-owning wrapper. Otherwise ownership is cleared before Dispose, so the
  /// returned pointer remains valid for the caller.
  /// </summary>
  public static HandleRef swigRelease(PixelLine obj) {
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

  ~PixelLine() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and zero-handle test keep Dispose and the finalizer from deleting twice; the native
  /// delete runs only while owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_PixelLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The orientation enum crosses as an int. image keeps its own ownership, since only its handle
  /// is passed.
  /// </summary>
  public PixelLine(Image image, Orientation orientation, uint offset) : this(libimgPINVOKE.new_peak_ipl_PixelLine__SWIG_0(Image.getCPtr(image), (int)orientation, offset), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The copy gets its own owning native object; a null other is passed as a zero handle.
  /// </summary>
  public PixelLine(PixelLine other) : this(libimgPINVOKE.new_peak_ipl_PixelLine__SWIG_1(PixelLine.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to the enum without range checking.
  /// </summary>
  public PixelFormatName PixelFormatName() {
    int ret = libimgPINVOKE.peak_ipl_PixelLine_PixelFormatName(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return (PixelFormatName)ret;
  }

  public Orientation Orientation() {
    int ret = libimgPINVOKE.peak_ipl_PixelLine_Orientation(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return (Orientation)ret;
  }

  public uint Offset() {
    uint ret = libimgPINVOKE.peak_ipl_PixelLine_Offset(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning collection wrapper, which the caller disposes separately from
  /// this line.
  /// </summary>
  public std.PixelLineChannelCollection Channels() {
    std.PixelLineChannelCollection ret = new std.PixelLineChannelCollection(libimgPINVOKE.peak_ipl_PixelLine_Channels(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Wrapper for one native channel record with a Values list. Instances come from the public
  /// constructor or, through the internal one, from native pointers.
  /// </summary>
  public class Channel : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Channel(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Channel obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public static HandleRef swigRelease(Channel obj) {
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

    ~Channel() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes the native channel only while owned, then zeroes the handle so repeated calls do
    /// nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libimgPINVOKE.delete_peak_ipl_PixelLine_Channel(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public std.UIntCollection Values {
      set {
        // Passes the collection's handle, and a null collection becomes a zero handle.
        libimgPINVOKE.peak_ipl_PixelLine_Channel_Values_set(swigCPtr, std.UIntCollection.getCPtr(value));
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        // Each get wraps the returned pointer anew and without ownership, so disposing that
        // wrapper never deletes the native list. A zero pointer yields null.
        IntPtr cPtr = libimgPINVOKE.peak_ipl_PixelLine_Channel_Values_get(swigCPtr);
        std.UIntCollection ret = (cPtr == IntPtr.Zero) ? null : new std.UIntCollection(cPtr, false);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a standalone native channel that this wrapper owns and deletes on Dispose.
    /// </summary>
    public Channel() : this(libimgPINVOKE.new_peak_ipl_PixelLine_Channel(), true) {
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
