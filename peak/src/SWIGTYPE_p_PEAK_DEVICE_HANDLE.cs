/*
 * Holds an opaque native pointer in a HandleRef without owning or ever freeing it. getCPtr and
 * swigRelease both return that same handle, or a zero handle for null, so releasing changes
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PEAK_DEVICE_HANDLE {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored; the pointer is stored as given.
  /// </summary>
  internal SWIGTYPE_p_PEAK_DEVICE_HANDLE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start out holding a zero pointer.
  /// </summary>
  protected SWIGTYPE_p_PEAK_DEVICE_HANDLE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PEAK_DEVICE_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_PEAK_DEVICE_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
