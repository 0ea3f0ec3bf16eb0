/*
 * Wraps a native buffer object in a managed class. Each accessor passes the stored handle to the
 * matching vision_apiPINVOKE entry point, then checks SWIGPendingException, so an error raised on
 * the native side surfaces as a managed exception instead of a returned value. The constructor
 * hands an upcast pointer to EventSupportingModule and keeps its own handle and ownership flag.
 * Dispose uses that flag to delete the native buffer at most once, then clears the handle and
 * passes on to the base class. Methods that return objects (Info, Chunks, Parts, ParentDataStream)
 * build a new wrapper around the returned native pointer on every call.
 */
namespace peak.core {

/// <summary>
/// Instances come only from the internal constructor and a native pointer. Outside code gets them
/// from other wrappers, such as BufferChunk.ParentBuffer and BufferPart.ParentBuffer, which build a
/// new one per call.
/// </summary>
public class Buffer : EventSupportingModule {
  /// <summary>
  /// The base class receives the pointer converted by peak_core_Buffer_SWIGSmartPtrUpcast, always
  /// with true as its flag. cMemoryOwn controls only whether this class deletes its own handle in
  /// Dispose.
  /// </summary>
  internal Buffer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_Buffer_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so a native call taking a Buffer receives a null pointer
  /// instead of a NullReferenceException being thrown here.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(Buffer obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived cleanup runs first and the base cleanup last, whether or not this object owned the
  /// native buffer; the disposing argument is only passed on.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two concurrent Dispose calls from both seeing a live handle and
    // deleting it twice.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete, so a repeated Dispose can never delete the same
          // native buffer again.
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_Buffer(swigCPtr);
        }
        // A zero handle marks the wrapper as disposed, so a second call skips this block and goes
        // straight to the base Dispose. A non-owning wrapper reaches this line too and simply
        // drops its handle.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Handle to the native buffer. HandleRef keeps this wrapper reachable for the duration of each
  /// native call that receives it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native buffer. It is set from the constructor argument
  /// and only ever cleared afterwards.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// infoCommand is passed to the native side unchanged, with no range check here. Each call wraps
  /// a fresh native result in a new RawInformation constructed with ownership set to true.
  /// </summary>
  public RawInformation Info(int infoCommand) {
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_Buffer_Info(swigCPtr, infoCommand), true);
    // The native side records errors instead of throwing across the boundary. This check turns a
    // recorded error into a managed exception and drops ret, and the same pattern ends every
    // accessor below.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TLType() {
    string ret = vision_apiPINVOKE.peak_core_Buffer_TLType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The address comes back as a plain nint, with no bounds or lifetime tracking on the managed
  /// side.
  /// </summary>
  public nint BasePtr() {
    nint ret = vision_apiPINVOKE.peak_core_Buffer_BasePtr(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Size() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_Size(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public nint UserPtr() {
    nint ret = vision_apiPINVOKE.peak_core_Buffer_UserPtr(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native integer is cast straight to the enum, so a value with no named member is returned
  /// as that number instead of being rejected.
  /// </summary>
  public BufferPayloadType PayloadType() {
    BufferPayloadType ret = (BufferPayloadType)vision_apiPINVOKE.peak_core_Buffer_PayloadType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong PixelFormat() {
    ulong ret = vision_apiPINVOKE.peak_core_Buffer_PixelFormat(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same unchecked enum cast as PayloadType.
  /// </summary>
  public PixelFormatNamespace PixelFormatNamespace() {
    PixelFormatNamespace ret = (PixelFormatNamespace)vision_apiPINVOKE.peak_core_Buffer_PixelFormatNamespace(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same unchecked enum cast; an unknown native value passes through as its number.
  /// </summary>
  public Endianness PixelEndianness() {
    Endianness ret = (Endianness)vision_apiPINVOKE.peak_core_Buffer_PixelEndianness(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ExpectedDataSize() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_ExpectedDataSize(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint DeliveredDataSize() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_DeliveredDataSize(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong FrameID() {
    ulong ret = vision_apiPINVOKE.peak_core_Buffer_FrameID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ImageOffset() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_ImageOffset(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint DeliveredImageHeight() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_DeliveredImageHeight(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint DeliveredChunkPayloadSize() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_DeliveredChunkPayloadSize(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong ChunkLayoutID() {
    ulong ret = vision_apiPINVOKE.peak_core_Buffer_ChunkLayoutID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string FileName() {
    string ret = vision_apiPINVOKE.peak_core_Buffer_FileName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Width() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_Width(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Height() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_Height(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint XOffset() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_XOffset(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint YOffset() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_YOffset(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint XPadding() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_XPadding(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint YPadding() {
    uint ret = vision_apiPINVOKE.peak_core_Buffer_YPadding(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Timestamp_ticks and Timestamp_ns each make their own native call; no conversion between the
  /// two units happens in this class.
  /// </summary>
  public ulong Timestamp_ticks() {
    ulong ret = vision_apiPINVOKE.peak_core_Buffer_Timestamp_ticks(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong Timestamp_ns() {
    ulong ret = vision_apiPINVOKE.peak_core_Buffer_Timestamp_ns(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These status queries, through HasParts below, read native state at call time; the wrapper
  /// stores nothing between calls.
  /// </summary>
  public bool IsQueued() {
    bool ret = vision_apiPINVOKE.peak_core_Buffer_IsQueued(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAcquiring() {
    bool ret = vision_apiPINVOKE.peak_core_Buffer_IsAcquiring(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsIncomplete() {
    bool ret = vision_apiPINVOKE.peak_core_Buffer_IsIncomplete(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasNewData() {
    bool ret = vision_apiPINVOKE.peak_core_Buffer_HasNewData(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasImage() {
    bool ret = vision_apiPINVOKE.peak_core_Buffer_HasImage(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasChunks() {
    bool ret = vision_apiPINVOKE.peak_core_Buffer_HasChunks(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasParts() {
    bool ret = vision_apiPINVOKE.peak_core_Buffer_HasParts(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call returns a new collection object built with ownership set to true, so two calls
  /// never return the same instance.
  /// </summary>
  public std.BufferChunkCollection Chunks() {
    std.BufferChunkCollection ret = new std.BufferChunkCollection(vision_apiPINVOKE.peak_core_Buffer_Chunks(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same construction as Chunks, for the part collection: a new owning wrapper per call.
  /// </summary>
  public std.BufferPartCollection Parts() {
    std.BufferPartCollection ret = new std.BufferPartCollection(vision_apiPINVOKE.peak_core_Buffer_Parts(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataStream ParentDataStream() {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_Buffer_ParentDataStream(swigCPtr);
    // A zero native pointer maps to null. Otherwise a new DataStream marked as owning is created
    // per call, so two calls never return the same object, though they may wrap the same native
    // stream.
    DataStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new DataStream(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
