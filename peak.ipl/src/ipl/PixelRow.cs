/*
 * Wraps a native pixel row, taken from an Image at a given row index, as a subclass of PixelLine.
 * The base class receives an upcast pointer, while this class keeps the derived pointer for its
 * own release and delete.
 */
namespace peak.ipl {
using System;
using System.Runtime.InteropServices;

public class PixelRow : PixelLine {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by peak_ipl_PixelRow_SWIGUpcast and the same ownership
  /// flag. This class keeps the unconverted pointer for getCPtr, swigRelease and delete.
  /// </summary>
  internal PixelRow(IntPtr cPtr, bool cMemoryOwn) : base(libimgPINVOKE.peak_ipl_PixelRow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PixelRow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(PixelRow obj) {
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
  /// While the inherited ownership flag is set, this deletes the object through the PixelRow entry
  /// point. It then clears the flag and this handle, and runs base.Dispose inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_PixelRow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public PixelRow(Image image, uint row) : this(libimgPINVOKE.new_peak_ipl_PixelRow__SWIG_0(Image.getCPtr(image), row), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public PixelRow(PixelRow other) : this(libimgPINVOKE.new_peak_ipl_PixelRow__SWIG_1(PixelRow.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
