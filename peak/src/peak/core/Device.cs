/*
 * Wraps an opened native device and exposes its identity strings, access status, timestamp tick
 * frequency, remote device, data stream descriptors, parent interface and raw handle. Each member
 * forwards swigCPtr to a vision_apiPINVOKE entry point, then rethrows any pending native exception
 * before returning. Pointer results map a zero pointer to null and anything else to a new wrapper
 * that owns the pointer. The constructor and Dispose follow the same pattern as the other
 * wrappers: the EventSupportingModule base holds an owned upcast pointer, while this class deletes
 * its own pointer at most once.
 */
namespace peak.core {

using global::System;
using global::System.Runtime.InteropServices;

public class Device : EventSupportingModule {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast pointer goes to the base with ownership true, and cMemoryOwn decides only whether
  /// this class deletes its own pointer.
  /// </summary>
  internal Device(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_Device_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Device obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared inside the lock before deleting, so a second Dispose cannot delete
        // again; the handle is then zeroed and the base is disposed every time.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_Device(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public string Key() {
    string ret = vision_apiPINVOKE.peak_core_Device_Key(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RawInformation Info(int infoCommand) {
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_Device_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ID() {
    string ret = vision_apiPINVOKE.peak_core_Device_ID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string DisplayName() {
    string ret = vision_apiPINVOKE.peak_core_Device_DisplayName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string VendorName() {
    string ret = vision_apiPINVOKE.peak_core_Device_VendorName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ModelName() {
    string ret = vision_apiPINVOKE.peak_core_Device_ModelName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Version() {
    string ret = vision_apiPINVOKE.peak_core_Device_Version(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TLType() {
    string ret = vision_apiPINVOKE.peak_core_Device_TLType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string UserDefinedName() {
    string ret = vision_apiPINVOKE.peak_core_Device_UserDefinedName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string SerialNumber() {
    string ret = vision_apiPINVOKE.peak_core_Device_SerialNumber(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceAccessStatus AccessStatus() {
    int ret = vision_apiPINVOKE.peak_core_Device_AccessStatus(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast to DeviceAccessStatus without a check, so a value outside the enum
    // still comes through as a bare number.
    return (DeviceAccessStatus)ret;
  }

  public ulong TimestampTickFrequency() {
    ulong ret = vision_apiPINVOKE.peak_core_Device_TimestampTickFrequency(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RemoteDevice RemoteDevice() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_Device_RemoteDevice(swigCPtr);
    // A zero pointer gives null, and each non-zero result gets its own owning RemoteDevice
    // wrapper.
    RemoteDevice ret = (cPtr == IntPtr.Zero) ? null : new RemoteDevice(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.DataStreamDescriptorCollection DataStreams() {
    // The descriptor collection is wrapped with ownership, so disposing it releases the native
    // container.
    std.DataStreamDescriptorCollection ret = new std.DataStreamDescriptorCollection(vision_apiPINVOKE.peak_core_Device_DataStreams(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Interface ParentInterface() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_Device_ParentInterface(swigCPtr);
    Interface ret = (cPtr == IntPtr.Zero) ? null : new Interface(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_PEAK_DEVICE_HANDLE Handle() {
    // The raw handle is wrapped with ownership, like the other results returned by value.
    SWIGTYPE_p_PEAK_DEVICE_HANDLE ret = new SWIGTYPE_p_PEAK_DEVICE_HANDLE(vision_apiPINVOKE.peak_core_Device_Handle(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
