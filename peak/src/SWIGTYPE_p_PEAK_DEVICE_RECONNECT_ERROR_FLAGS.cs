/*
 * Holds an opaque native pointer in a HandleRef but never deletes it. Both getCPtr and swigRelease
 * return that handle unchanged, or a zero handle when the wrapper is null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is not used; the wrapper takes no ownership.
  /// </summary>
  internal SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Instances built by subclasses hold a zero pointer.
  /// </summary>
  protected SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
