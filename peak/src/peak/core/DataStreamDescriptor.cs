/*
 * Wraps a native data stream descriptor that reports its key and parent device, opens a data
 * stream, or returns the one already opened. Each call goes through vision_apiPINVOKE and rethrows
 * any pending native exception. A zero pointer comes back as null, and any other pointer as a new
 * owning wrapper.
 */
namespace peak.core {

using global::System;
using global::System.Runtime.InteropServices;

public class DataStreamDescriptor : ModuleDescriptor {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal DataStreamDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_DataStreamDescriptor_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DataStreamDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before deletion so that a repeated Dispose under the lock cannot
          // delete twice; the ModuleDescriptor base is disposed regardless.
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_DataStreamDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public string Key() {
    string ret = vision_apiPINVOKE.peak_core_DataStreamDescriptor_Key(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device ParentDevice() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DataStreamDescriptor_ParentDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataStream OpenDataStream() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DataStreamDescriptor_OpenDataStream(swigCPtr);
    // OpenDataStream and OpenedDataStream differ only in their native entry point. Both wrap the
    // result with ownership, so every call yields a separate DataStream wrapper.
    DataStream ret = (cPtr == IntPtr.Zero) ? null : new DataStream(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataStream OpenedDataStream() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DataStreamDescriptor_OpenedDataStream(swigCPtr);
    DataStream ret = (cPtr == IntPtr.Zero) ? null : new DataStream(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
