/*
 * Wraps a native rectangle with unsigned coordinates. It is built from x, y, width and height, or
 * from a Point2D and a Size2D. Getters return its edges, a top-left Point2D or a Size2D, and
 * setters move or resize the native rectangle in place. Each call passes swigCPtr to
 * libimgPINVOKE, then throws any exception pending in SWIGPendingException. swigCMemOwn decides
 * whether Dispose or the finalizer deletes the native rectangle, and swigRelease passes ownership
 * out.
 */
using System;
using System.Runtime.InteropServices;

namespace peak {
namespace ipl {
public class Rect2D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Rect2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Rect2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers the native rectangle to the caller: ownership is cleared before Dispose so nothing
  /// is deleted, and a wrapper without ownership throws.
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
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Idempotent: the zero-handle check skips later calls, and the delete runs only while this
  /// wrapper still owns the rectangle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Rect2D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Rect2D(uint x, uint y, uint width, uint height) : this(libimgPINVOKE.new_peak_ipl_Rect2D__SWIG_0(x, y, width, height), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point and size are passed by handle; a null argument becomes a zero handle through getCPtr.
  /// </summary>
  public Rect2D(Point2D point, Size2D size) : this(libimgPINVOKE.new_peak_ipl_Rect2D__SWIG_1(Point2D.getCPtr(point), Size2D.getCPtr(size)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Point2D topLeft() {
    // Each call creates a new owning Point2D, which the caller must dispose.
    Point2D ret = new Point2D(libimgPINVOKE.peak_ipl_Rect2D_topLeft(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Size2D size() {
    // Like topLeft, this returns a new owning wrapper on each call.
    Size2D ret = new Size2D(libimgPINVOKE.peak_ipl_Rect2D_size(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge values come from the native rectangle as uint, so no coordinate can be negative.
  /// </summary>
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
  /// Resizes the native rectangle in place; the position setters below move it the same way.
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
