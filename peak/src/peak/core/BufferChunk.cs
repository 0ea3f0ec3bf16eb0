/*
 * Wraps one native chunk in a disposable class whose accessors forward the stored handle to
 * vision_apiPINVOKE and rethrow any pending native error. Dispose and the finalizer share one
 * cleanup path, which deletes the native object at most once and only when the wrapper owns it,
 * then zeroes the handle.
 */
namespace peak.core {

public class BufferChunk : global::System.IDisposable {
  internal BufferChunk(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(BufferChunk obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BufferChunk() {
    // The cleanup never reads the disposing flag, so the finalizer and an explicit Dispose do the
    // same work.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After explicit cleanup the finalizer is suppressed; it would find a zero handle and do
    // nothing anyway.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises the finalizer thread and explicit calls, and clearing the flag before
    // the delete makes a second call a no-op.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          vision_apiPINVOKE.delete_peak_core_BufferChunk(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  public ulong ID() {
    ulong ret = vision_apiPINVOKE.peak_core_BufferChunk_ID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public nint BasePtr() {
    nint ret = vision_apiPINVOKE.peak_core_BufferChunk_BasePtr(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Size() {
    uint ret = vision_apiPINVOKE.peak_core_BufferChunk_Size(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Buffer ParentBuffer() {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_BufferChunk_ParentBuffer(swigCPtr);
    // A zero native pointer gives null; otherwise a new Buffer marked as owning its pointer is
    // built on every call.
    Buffer ret = (cPtr == global::System.IntPtr.Zero) ? null : new Buffer(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
