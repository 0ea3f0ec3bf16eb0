/*
 * Wraps one native buffer part, using the same ownership and cleanup scheme as BufferChunk. An
 * ownership flag is set at construction, and the finalizer and Dispose() both route to
 * Dispose(bool), which deletes the native part once under a lock and then zeroes the handle. Each
 * accessor forwards the handle to its vision_apiPINVOKE entry point and throws any error the
 * native side left pending. Info and ParentBuffer wrap returned native pointers in new owning
 * objects on every call.
 */
namespace peak.core {

public class BufferPart : global::System.IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native part; a wrapper created with false only
  /// drops its handle.
  /// </summary>
  internal BufferPart(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle instead of a NullReferenceException.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(BufferPart obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BufferPart() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing argument is ignored, so finalizer and explicit calls behave alike. Under the
  /// lock, clearing the flag before the delete and zeroing the handle after it make every later
  /// call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          vision_apiPINVOKE.delete_peak_core_BufferPart(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// infoCommand goes to the native side unchecked, and the result is wrapped in a new
  /// RawInformation constructed with ownership set to true.
  /// </summary>
  public RawInformation Info(int infoCommand) {
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_BufferPart_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong SourceID() {
    ulong ret = vision_apiPINVOKE.peak_core_BufferPart_SourceID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public nint BasePtr() {
    nint ret = vision_apiPINVOKE.peak_core_BufferPart_BasePtr(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Size() {
    uint ret = vision_apiPINVOKE.peak_core_BufferPart_Size(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BufferPartType Type() {
    // Unchecked enum cast: an unnamed native value comes back as a BufferPartType holding that
    // number.
    BufferPartType ret = (BufferPartType)vision_apiPINVOKE.peak_core_BufferPart_Type(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong Format() {
    ulong ret = vision_apiPINVOKE.peak_core_BufferPart_Format(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike Buffer.PixelFormatNamespace, which casts to an enum, this returns the raw ulong code.
  /// </summary>
  public ulong FormatNamespace() {
    ulong ret = vision_apiPINVOKE.peak_core_BufferPart_FormatNamespace(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Width() {
    uint ret = vision_apiPINVOKE.peak_core_BufferPart_Width(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Height() {
    uint ret = vision_apiPINVOKE.peak_core_BufferPart_Height(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint XOffset() {
    uint ret = vision_apiPINVOKE.peak_core_BufferPart_XOffset(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint YOffset() {
    uint ret = vision_apiPINVOKE.peak_core_BufferPart_YOffset(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint XPadding() {
    uint ret = vision_apiPINVOKE.peak_core_BufferPart_XPadding(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Height and DeliveredImageHeight are separate native reads; this class neither compares nor
  /// clamps them.
  /// </summary>
  public uint DeliveredImageHeight() {
    uint ret = vision_apiPINVOKE.peak_core_BufferPart_DeliveredImageHeight(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Buffer ParentBuffer() {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_BufferPart_ParentBuffer(swigCPtr);
    // A zero native pointer gives null; otherwise a new owning Buffer wrapper is created per call,
    // so repeated calls never return the same object.
    Buffer ret = (cPtr == global::System.IntPtr.Zero) ? null : new Buffer(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
