/*
 * Exposes one static query, CollectCTIPaths, which returns a native string collection that the
 * caller owns. Instances come only from the internal constructor, and Dispose cannot delete an
 * owned native object: it throws instead.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class EnvironmentInspector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnvironmentInspector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(EnvironmentInspector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(EnvironmentInspector obj) {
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

  ~EnvironmentInspector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is cleared before the throw. A later Dispose, or the finalizer, then sees a
          // non-owning wrapper and only zeroes the handle.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static std.StringCollection CollectCTIPaths() {
    // No instance is needed. The collection wraps a fresh native pointer with ownership set to
    // true, so the caller should dispose it.
    std.StringCollection ret = new std.StringCollection(vision_apiPINVOKE.peak_core_EnvironmentInspector_CollectCTIPaths(), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
