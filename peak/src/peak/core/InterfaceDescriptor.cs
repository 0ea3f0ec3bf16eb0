/*
 * Wraps a native interface descriptor pointer so managed code can read its key, display name,
 * TLType string and raw info, get its parent System, and open or fetch its Interface. The base
 * ModuleDescriptor holds an upcast pointer while this class keeps the original pointer and its own
 * ownership flag. Each query passes the stored handle to vision_apiPINVOKE and rethrows any
 * pending native exception before returning.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.core {

public class InterfaceDescriptor : ModuleDescriptor {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always owns the pointer returned by the upcast call. cMemoryOwn only decides whether
  /// the derived pointer kept here is deleted.
  /// </summary>
  internal InterfaceDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_InterfaceDescriptor_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(InterfaceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the derived native object first, and only when this wrapper owns it. Clearing the flag
  /// first keeps a repeat call from deleting it twice. The base dispose then runs inside the same
  /// lock to release the upcast pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {

      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_InterfaceDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      base.Dispose(disposing);
    }
  }

  public string Key() {
    string ret = vision_apiPINVOKE.peak_core_InterfaceDescriptor_Key(swigCPtr);
    // Native failures are recorded rather than thrown across the call, so this check after the
    // call turns them into a managed exception.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RawInformation Info(int infoCommand) {
    // The RawInformation is created as owner of its native pointer, so disposing it frees that
    // pointer.
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_InterfaceDescriptor_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string DisplayName() {
    string ret = vision_apiPINVOKE.peak_core_InterfaceDescriptor_DisplayName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TLType() {
    string ret = vision_apiPINVOKE.peak_core_InterfaceDescriptor_TLType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System ParentSystem() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_InterfaceDescriptor_ParentSystem(swigCPtr);
    // A zero pointer maps to null. Any other pointer becomes a new owning System wrapper, so each
    // call yields a separate object to dispose.
    System ret = (cPtr == IntPtr.Zero) ? null : new System(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Interface OpenInterface() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_InterfaceDescriptor_OpenInterface(swigCPtr);
    Interface ret = (cPtr == IntPtr.Zero) ? null : new Interface(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Interface OpenedInterface() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_InterfaceDescriptor_OpenedInterface(swigCPtr);
    Interface ret = (cPtr == IntPtr.Zero) ? null : new Interface(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
