/*
 * Wraps a native data stream so managed code can read its buffer counters and stream properties,
 * announce, queue and revoke buffers, start and stop acquisition, and wait for finished buffers.
 * Every member passes swigCPtr to a matching vision_apiPINVOKE entry point. It then checks
 * SWIGPendingException.Pending and rethrows anything the native call left behind, so native
 * failures surface as managed exceptions only after the call returns. Objects handed back (Buffer,
 * Device, RawInformation, BufferCollection) are new wrappers that own their native pointer.
 * Dispose releases the native object once and then passes control to the EventSupportingModule
 * base.
 */
namespace peak.core {

using global::System;
using global::System.Runtime.InteropServices;

public class DataStream : EventSupportingModule {
  /// <summary>
  /// Native pointer for this stream; HandleRef keeps this wrapper reachable for the length of each
  /// native call. It is reset to a zero handle once the stream is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose must delete the native object; this is tracked apart from the base class,
  /// which always owns its own upcast pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives an upcast of the same pointer with ownership fixed at true, while deletion
  /// by this class depends on cMemoryOwn.
  /// </summary>
  internal DataStream(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_DataStream_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DataStream obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight into native calls
    // without a check of their own.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance stops two concurrent Dispose calls from both deleting the native
    // object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete call, so a repeated Dispose can never delete the
          // same native object twice.
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_DataStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed on every call, even when this part was released earlier.
      base.Dispose(disposing);
    }
  }

  public string Key() {
    string ret = vision_apiPINVOKE.peak_core_DataStream_Key(swigCPtr);
    // Native errors come back as a parked SWIGPendingException rather than a return code; it is
    // rethrown here, and ret is then discarded.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RawInformation Info(int infoCommand) {
    // The raw result is wrapped with ownership, so the RawInformation is responsible for releasing
    // it.
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_DataStream_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ID() {
    string ret = vision_apiPINVOKE.peak_core_DataStream_ID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TLType() {
    string ret = vision_apiPINVOKE.peak_core_DataStream_TLType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumBuffersAnnouncedMinRequired() {
    uint ret = vision_apiPINVOKE.peak_core_DataStream_NumBuffersAnnouncedMinRequired(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumBuffersAnnounced() {
    uint ret = vision_apiPINVOKE.peak_core_DataStream_NumBuffersAnnounced(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumBuffersQueued() {
    uint ret = vision_apiPINVOKE.peak_core_DataStream_NumBuffersQueued(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumBuffersAwaitDelivery() {
    uint ret = vision_apiPINVOKE.peak_core_DataStream_NumBuffersAwaitDelivery(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumBuffersDelivered() {
    ulong ret = vision_apiPINVOKE.peak_core_DataStream_NumBuffersDelivered(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumBuffersStarted() {
    ulong ret = vision_apiPINVOKE.peak_core_DataStream_NumBuffersStarted(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumUnderruns() {
    ulong ret = vision_apiPINVOKE.peak_core_DataStream_NumUnderruns(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumChunksPerBufferMax() {
    uint ret = vision_apiPINVOKE.peak_core_DataStream_NumChunksPerBufferMax(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint BufferAlignment() {
    uint ret = vision_apiPINVOKE.peak_core_DataStream_BufferAlignment(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint PayloadSize() {
    uint ret = vision_apiPINVOKE.peak_core_DataStream_PayloadSize(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DefinesPayloadSize() {
    bool ret = vision_apiPINVOKE.peak_core_DataStream_DefinesPayloadSize(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsGrabbing() {
    bool ret = vision_apiPINVOKE.peak_core_DataStream_IsGrabbing(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Buffer AllocAndAnnounceBuffer(uint size, IntPtr userPtr) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DataStream_AllocAndAnnounceBuffer(swigCPtr, size, userPtr);
    // A zero pointer becomes null rather than an exception, so a null return means the native side
    // gave back no buffer without raising an error.
    Buffer ret = (cPtr == IntPtr.Zero) ? null : new Buffer(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void QueueBuffer(Buffer buffer) {
    // Buffer.getCPtr turns a null buffer into a zero handle, so null is passed to the native side
    // instead of failing here.
    vision_apiPINVOKE.peak_core_DataStream_QueueBuffer(swigCPtr, Buffer.getCPtr(buffer));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RevokeBuffer(Buffer buffer) {
    vision_apiPINVOKE.peak_core_DataStream_RevokeBuffer(swigCPtr, Buffer.getCPtr(buffer));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Flush(DataStreamFlushMode mode) {
    // The enum is passed as its int value and is interpreted on the native side.
    vision_apiPINVOKE.peak_core_DataStream_Flush(swigCPtr, (int)mode);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public std.BufferCollection AnnouncedBuffers() {
    // The collection is wrapped with ownership, so it owns the native container it was given.
    std.BufferCollection ret = new std.BufferCollection(vision_apiPINVOKE.peak_core_DataStream_AnnouncedBuffers(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void StartAcquisition(AcquisitionStartMode mode, ulong numToAcquire) {
    // numToAcquire is a 64-bit count, the same type as INFINITE_NUMBER.
    vision_apiPINVOKE.peak_core_DataStream_StartAcquisition__SWIG_0(swigCPtr, (int)mode, numToAcquire);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void StartAcquisition(AcquisitionStartMode mode) {
    // Each overload calls its own native entry point, which supplies the omitted arguments.
    vision_apiPINVOKE.peak_core_DataStream_StartAcquisition__SWIG_1(swigCPtr, (int)mode);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void StartAcquisition() {
    vision_apiPINVOKE.peak_core_DataStream_StartAcquisition__SWIG_2(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void StopAcquisition(AcquisitionStopMode mode) {
    vision_apiPINVOKE.peak_core_DataStream_StopAcquisition__SWIG_0(swigCPtr, (int)mode);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void StopAcquisition() {
    vision_apiPINVOKE.peak_core_DataStream_StopAcquisition__SWIG_1(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public Buffer WaitForFinishedBuffer(Timeout timeout_ms) {
    // Timeout.getCPtr passes a null timeout as a zero handle, and a zero result pointer yields
    // null rather than a Buffer.
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DataStream_WaitForFinishedBuffer(swigCPtr, Timeout.getCPtr(timeout_ms));
    Buffer ret = (cPtr == IntPtr.Zero) ? null : new Buffer(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void KillWait() {
    // Returns nothing, so the only failure report is a pending native exception.
    vision_apiPINVOKE.peak_core_DataStream_KillWait(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void FlushPendingKillWaits() {
    vision_apiPINVOKE.peak_core_DataStream_FlushPendingKillWaits(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public Device ParentDevice() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DataStream_ParentDevice(swigCPtr);
    // Each call builds a new owning Device wrapper, so two calls return distinct managed objects.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native side once, when the class is first initialized, and not queried again.
  /// </summary>
  public static readonly ulong INFINITE_NUMBER = vision_apiPINVOKE.peak_core_DataStream_INFINITE_NUMBER_get();
}

}
