/*
 * Wraps one native event, such as the one EventController.WaitForEvent hands out, and lets callers
 * read its ID, type, payload and information blocks. When the wrapper owns the native event, it
 * deletes it on Dispose or finalization, and after disposal its handle is zero. Each accessor
 * forwards to native code and rethrows any exception the native side left pending.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class Event : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Event(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Event obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Event obj) {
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

  ~Event() {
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
          vision_apiPINVOKE.delete_peak_core_Event(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// infoCommand is passed through without a check. The returned RawInformation is a new wrapper
  /// that the caller owns.
  /// </summary>
  public RawInformation Info(int infoCommand) {
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_Event_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong ID() {
    ulong ret = vision_apiPINVOKE.peak_core_Event_ID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.ByteCollection Data() {
    // Each call returns a new owning wrapper that the caller should dispose. Data and RawData come
    // from separate native calls.
    std.ByteCollection ret = new std.ByteCollection(vision_apiPINVOKE.peak_core_Event_Data(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EventType Type() {
    // The native integer is cast to EventType without a range check, so an unknown value yields an
    // enum value with no named member.
    EventType ret = (EventType)vision_apiPINVOKE.peak_core_Event_Type(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.ByteCollection RawData() {
    std.ByteCollection ret = new std.ByteCollection(vision_apiPINVOKE.peak_core_Event_RawData(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
