/*
 * Wraps an opaque native pointer to a callable object so it can be handed back to native code;
 * nothing here reads, calls or frees it.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__functionT_void_fF_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__functionT_void_fF_t(IntPtr cPtr, bool futureUse) {
    // Passing this as the wrapper keeps the object reachable while its handle is in use by a
    // native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__functionT_void_fF_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__functionT_void_fF_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__functionT_void_fF_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
