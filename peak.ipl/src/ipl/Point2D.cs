/*
 * Wraps a native two-dimensional point with unsigned x and y coordinates. The coordinates are read
 * and written through native accessor calls rather than stored in managed fields. Instances come
 * from the default constructor or the New factory, both of which own the native object and delete
 * it on Dispose or finalization.
 */
namespace peak.ipl {
using System;
using System.Runtime.InteropServices;

public class Point2D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Point2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Point2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before Dispose, so only the handle is zeroed, and the handle is returned
  /// for the caller to own. A wrapper that does not own its object throws.
  /// </summary>
  public static HandleRef swigRelease(Point2D obj) {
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

  ~Point2D() {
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
          libimgPINVOKE.delete_peak_ipl_Point2D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get and set crosses into native code and then rethrows any pending native error, so even
  /// reading a property can throw.
  /// </summary>
  public uint x {
    set {
      libimgPINVOKE.peak_ipl_Point2D_x_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libimgPINVOKE.peak_ipl_Point2D_x_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint y {
    set {
      libimgPINVOKE.peak_ipl_Point2D_y_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libimgPINVOKE.peak_ipl_Point2D_y_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates the point through peak_ipl_Point2D_New with both coordinates at once, instead of
  /// setting x and y afterwards. The result owns its native object.
  /// </summary>
  public static Point2D New(uint x, uint y) {
    Point2D ret = new Point2D(libimgPINVOKE.peak_ipl_Point2D_New(x, y), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Point2D() : this(libimgPINVOKE.new_peak_ipl_Point2D(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
