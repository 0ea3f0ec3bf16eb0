/*
 * Extends Module so that events of a given type can be enabled, each returning an EventController.
 * It keeps two native handles: the base Module wrapper owns an upcast pointer, and this class
 * tracks its own pointer with a separate flag.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class EventSupportingModule : Module {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast pointer and always owns it, whatever cMemoryOwn says; cMemoryOwn
  /// governs only the derived pointer.
  /// </summary>
  internal EventSupportingModule(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_EventSupportingModule_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(EventSupportingModule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_EventSupportingModule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed inside the same lock, after the derived pointer, and runs even when
      // the derived handle was already zero.
      base.Dispose(disposing);
    }
  }

  public EventController EnableEvents(EventType type) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_EventSupportingModule_EnableEvents(swigCPtr, (int)type);
    // A zero pointer from native code becomes null. Otherwise the controller is owned by the
    // caller.
    EventController ret = (cPtr == IntPtr.Zero) ? null : new EventController(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
