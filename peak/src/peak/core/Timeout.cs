/*
 * Wraps a native timeout object behind a HandleRef and an ownership flag. The native object is
 * deleted at most once, through Dispose or the finalizer. A Timeout can be built from a ulong,
 * from the parameterless constructor, or implicitly from any ulong, and it reaches native calls
 * through getCPtr.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class Timeout : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Timeout(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Timeout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. The flag is cleared before Dispose, so Dispose empties
  /// the wrapper without deleting the native object. A non-owning wrapper throws, and null yields a
  /// zero handle.
  /// </summary>
  public static HandleRef swigRelease(Timeout obj) {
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

  ~Timeout() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_peak_core_Timeout(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Timeout(ulong timeout) : this(vision_apiPINVOKE.new_peak_core_Timeout__SWIG_0(timeout), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public Timeout() : this(vision_apiPINVOKE.new_peak_core_Timeout__SWIG_1(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Lets a plain number stand where a Timeout is expected; for example, WaitUntilDone(500) builds
  /// a new owning Timeout(500).
  /// </summary>
  public static implicit operator Timeout(ulong timeout) {
    return new Timeout(timeout);
  }

  /// <summary>
  /// Read from the native library once, when the type is initialised.
  /// </summary>
  public readonly static ulong INFINITE_TIMEOUT = vision_apiPINVOKE.peak_core_Timeout_INFINITE_TIMEOUT_get();
}
}
