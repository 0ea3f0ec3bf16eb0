/*
 * Controls the events of a single type, as returned by EventSupportingModule.EnableEvents. Callers
 * read queue and size counters, block in WaitForEvent for the next event, and can call KillWait,
 * FlushPendingKillWaits and FlushEvents, which forward to native calls of the same names. An
 * owning controller deletes its native object on Dispose or finalization. Every call rethrows a
 * native error after it returns.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class EventController : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EventController(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(EventController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(EventController obj) {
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

  ~EventController() {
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
          vision_apiPINVOKE.delete_peak_core_EventController(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public RawInformation Info(int infoCommand) {
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_EventController_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumEventsInQueue() {
    // This counter and the three below are plain native reads with no caching, so each call
    // queries the native controller again.
    uint ret = vision_apiPINVOKE.peak_core_EventController_NumEventsInQueue(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumEventsFired() {
    ulong ret = vision_apiPINVOKE.peak_core_EventController_NumEventsFired(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint EventMaxSize() {
    uint ret = vision_apiPINVOKE.peak_core_EventController_EventMaxSize(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint EventDataMaxSize() {
    uint ret = vision_apiPINVOKE.peak_core_EventController_EventDataMaxSize(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Event WaitForEvent(Timeout timeout_ms) {
    // A null timeout_ms is passed as a zero handle. If native code returns no event, the result is
    // null rather than an exception, unless the native side also left an exception pending, which
    // is then thrown instead of returning null.
    IntPtr cPtr = vision_apiPINVOKE.peak_core_EventController_WaitForEvent(swigCPtr, Timeout.getCPtr(timeout_ms));
    // A returned event is owned by the caller, who should dispose it to release the native event.
    Event ret = (cPtr == IntPtr.Zero) ? null : new Event(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void KillWait() {
    // No result is returned, so a failure shows only as a thrown pending exception.
    vision_apiPINVOKE.peak_core_EventController_KillWait(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void FlushPendingKillWaits() {
    vision_apiPINVOKE.peak_core_EventController_FlushPendingKillWaits(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void FlushEvents() {
    vision_apiPINVOKE.peak_core_EventController_FlushEvents(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public EventType ControlledEventType() {
    // The native integer is cast to EventType without a range check.
    EventType ret = (EventType)vision_apiPINVOKE.peak_core_EventController_ControlledEventType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
