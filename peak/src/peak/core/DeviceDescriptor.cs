/*
 * Wraps a native device descriptor, which reports device identity and access status, checks
 * whether the device can be opened, opens it, and raises a managed event when a device is opened.
 * Plain queries forward to vision_apiPINVOKE and rethrow any pending native exception. The
 * DeviceOpenedEvent accessors create one DeviceOpened_0 bridge when the first handler is added and
 * register it natively. When the last handler is removed, they unregister it. The native side
 * calls the bridge, which calls TriggerDeviceOpenedEvent, and that invokes the managed handlers
 * with this descriptor as the sender.
 */
namespace peak.core {

using global::System;
using global::System.Runtime.InteropServices;

public class DeviceDescriptor : ModuleDescriptor {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast pointer with ownership, while cMemoryOwn controls deletion by
  /// this class in Dispose.
  /// </summary>
  internal DeviceDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_DeviceDescriptor_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DeviceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before deletion inside the lock, so the native object is deleted at
        // most once even when Dispose is called again.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_DeviceDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public string Key() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_Key(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RawInformation Info(int infoCommand) {
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_DeviceDescriptor_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string DisplayName() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_DisplayName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string VendorName() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_VendorName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ModelName() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_ModelName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Version() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_Version(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TLType() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_TLType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string UserDefinedName() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_UserDefinedName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string SerialNumber() {
    string ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_SerialNumber(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceAccessStatus AccessStatus() {
    int ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_AccessStatus(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    // The int from the native side is cast unchecked, so a value outside DeviceAccessStatus passes
    // through as a number.
    return (DeviceAccessStatus)ret;
  }

  public ulong TimestampTickFrequency() {
    ulong ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_TimestampTickFrequency(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Interface ParentInterface() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DeviceDescriptor_ParentInterface(swigCPtr);
    Interface ret = (cPtr == IntPtr.Zero) ? null : new Interface(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOpenable(DeviceAccessType accessType) {
    // The access type is passed as its int value, and the no-argument overload leaves the choice
    // to its own native entry point.
    bool ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_IsOpenable__SWIG_0(swigCPtr, (int)accessType);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOpenable() {
    bool ret = vision_apiPINVOKE.peak_core_DeviceDescriptor_IsOpenable__SWIG_1(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device OpenDevice(DeviceAccessType accessType) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DeviceDescriptor_OpenDevice(swigCPtr, (int)accessType);
    // A zero pointer from the native open gives null; otherwise the caller receives an owning
    // Device wrapper.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device OpenedDevice() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_DeviceDescriptor_OpenedDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void RegisterDeviceOpened(DeviceDescriptorDeviceOpened cb) {
    // Used only by the event accessors below; the bridge object is passed by its native handle.
    vision_apiPINVOKE.peak_core_DeviceDescriptor_RegisterDeviceOpened(swigCPtr, DeviceDescriptorDeviceOpened.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceOpened(DeviceDescriptorDeviceOpened cb) {
    vision_apiPINVOKE.peak_core_DeviceDescriptor_UnregisterDeviceOpened(swigCPtr, DeviceDescriptorDeviceOpened.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void DeviceOpenedEventHandler(object sender, Device arg0);
  /// <summary>
  /// The delegate list that holds the managed subscribers; it is null when nobody is subscribed,
  /// and that null is what signals that unregistering is needed.
  /// </summary>
  private event DeviceOpenedEventHandler _DeviceOpenedEvent;
  /// <summary>
  /// A private lock object guards the handler list and the bridge field together, so adding,
  /// removing and copying them for a trigger cannot interleave.
  /// </summary>
  private readonly object _DeviceOpenedEventLock = new object();
  /// <summary>
  /// The callback bridge that the native side invokes; it stores the descriptor that created it and
  /// forwards each call to that descriptor.
  /// </summary>
  internal class DeviceOpened_0 : DeviceDescriptorDeviceOpened {
    private DeviceDescriptor _origin;
    internal DeviceOpened_0(DeviceDescriptor origin) {
      this._origin = origin;
    }

    /// <summary>
    /// Forwards the opened device to the owning descriptor's event without handling it here.
    /// </summary>
    protected override void call(Device arg0) {
      this._origin.TriggerDeviceOpenedEvent(arg0);
    }
  }

  /// <summary>
  /// Holds the registered bridge, which keeps it referenced for as long as it is registered
  /// natively; it is null while there are no subscribers.
  /// </summary>
  private DeviceOpened_0 _DeviceOpened_0 = null;
  public event DeviceOpenedEventHandler DeviceOpenedEvent {
    add {
      lock(_DeviceOpenedEventLock) {
        _DeviceOpenedEvent += value;
        // The bridge is created and registered only for the first subscriber. For example, adding
        // handlers A and then B registers one bridge on A, and adding B only combines the
        // delegates.
        if (_DeviceOpened_0 == null) {
          _DeviceOpened_0 = new DeviceOpened_0(this);
          RegisterDeviceOpened(_DeviceOpened_0);
        }
      }
    }
    remove {
      lock(_DeviceOpenedEventLock) {
        _DeviceOpenedEvent -= value;
        // The bridge is unregistered only once the list becomes empty. Continuing the example,
        // removing A keeps it registered for B, and removing B unregisters it and clears the
        // field.
        if (_DeviceOpenedEvent == null) {
          UnregisterDeviceOpened(_DeviceOpened_0);
          _DeviceOpened_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Called from the bridge when the native side reports an opened device.
  /// </summary>
  internal virtual void TriggerDeviceOpenedEvent(Device arg0) {
    DeviceOpenedEventHandler evt;
    lock(_DeviceOpenedEventLock) {
        // The delegate is copied under the lock and invoked outside it, so handlers can subscribe
        // or unsubscribe without deadlocking, and a concurrent removal cannot empty the list
        // during the call.
        evt = _DeviceOpenedEvent;
    }
    if (evt != null) {
      // Handlers receive this descriptor as the sender and the opened Device as the argument.
      evt(this, arg0);
    }
  }
}

}
