/*
 * Carries a native handle pointer as an opaque HandleRef for passing between native calls, without
 * owning or freeing it.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PEAK_NODE_MAP_HANDLE {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PEAK_NODE_MAP_HANDLE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A subclass built through this constructor starts with a zero handle, which getCPtr returns as
  /// is.
  /// </summary>
  protected SWIGTYPE_p_PEAK_NODE_MAP_HANDLE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PEAK_NODE_MAP_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_PEAK_NODE_MAP_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
