/*
 * Holds an opaque native pointer in a HandleRef so other wrappers can pass it back to native
 * calls; it has no ownership flag and never frees the pointer.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PEAK_DEVICE_RECONNECT_INFORMATION {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PEAK_DEVICE_RECONNECT_INFORMATION(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PEAK_DEVICE_RECONNECT_INFORMATION() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PEAK_DEVICE_RECONNECT_INFORMATION obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Unlike the owning wrappers, release here changes no state and returns the same handle getCPtr
  /// would.
  /// </summary>
  internal static HandleRef swigRelease(SWIGTYPE_p_PEAK_DEVICE_RECONNECT_INFORMATION obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
