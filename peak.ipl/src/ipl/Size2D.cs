/*
 * Wraps one native width-and-height pair. Each property access reads or writes the native fields
 * directly through libimgPINVOKE, so nothing is cached on the managed side. Instances come from
 * the default constructor, from the static New factory, or from the internal constructor used when
 * other wrappers return sizes. The pending-exception check after each call turns native errors
 * into managed exceptions.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class Size2D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so outside code gets instances only through New, the default constructor, or methods
  /// such as Image.Size that wrap returned pointers.
  /// </summary>
  internal Size2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Size2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Size2D obj) {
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

  ~Size2D() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only owned sizes are deleted; a non-owning wrapper just drops its pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Size2D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Setting width changes the shared native object, so every wrapper holding the same pointer sees
  /// the new value.
  /// </summary>
  public uint width {
    set {
      libimgPINVOKE.peak_ipl_Size2D_width_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libimgPINVOKE.peak_ipl_Size2D_width_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint height {
    set {
      libimgPINVOKE.peak_ipl_Size2D_height_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libimgPINVOKE.peak_ipl_Size2D_height_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Unlike the default constructor, this factory sets both fields in a single native call, for
  /// example New(640, 480).
  /// </summary>
  public static Size2D New(uint width, uint height) {
    Size2D ret = new Size2D(libimgPINVOKE.peak_ipl_Size2D_New(width, height), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Size2D() : this(libimgPINVOKE.new_peak_ipl_Size2D(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
