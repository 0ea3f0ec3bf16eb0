/*
 * Wraps a native camera-API interface object, exposing its identity strings, device-list refresh
 * and retrieval, its parent system and four device-change events. Every call passes the stored
 * native handle to vision_apiPINVOKE, then rethrows any exception the native side left pending.
 * Events are bridged lazily: the first subscriber creates a nested callback object, registers it
 * natively, and that object forwards notifications to a Trigger method that invokes the managed
 * handlers. The last unsubscriber unregisters and drops the bridge. Dispose frees the native
 * object at most once and then hands off to the base module.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class Interface : EventSupportingModule {
  /// <summary>
  /// Native pointer typed for this class; the base class keeps its own separately upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper must delete the native object; kept apart from the base class's
  /// ownership, which the constructor fixes to true.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bridge objects, one per event: null while that event has no subscribers, set while registered
  /// with the native side.
  /// </summary>
  private DeviceFound_0 _DeviceFound_0;
  private DeviceReconnected_0 _DeviceReconnected_0;
  private DeviceDisconnected_0 _DeviceDisconnected_0;
  private DeviceLost_0 _DeviceLost_0;


  /// <summary>
  /// The base receives the upcast pointer and owns it unconditionally, while deletion of the
  /// derived pointer follows cMemoryOwn.
  /// </summary>
  internal Interface(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_Interface_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// One lock per event, so subscribing to one event never waits on another event's registration
  /// call.
  /// </summary>
  private readonly object _DeviceFoundEventLock = new object();
  private readonly object _DeviceReconnectedEventLock = new object();
  private readonly object _DeviceDisconnectedEventLock = new object();
  private readonly object _DeviceLostEventLock = new object();

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// managed exception.
  /// </summary>
  public static HandleRef getCPtr(Interface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so concurrent Dispose calls cannot both delete the native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Cleared before the delete so a repeated Dispose sees no ownership and skips it.
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_Interface(swigCPtr);
        }
        // The handle is zeroed even when not owned, so this wrapper no longer refers to the native
        // object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including when the handle was already zero, letting the base release
      // its own pointer.
      base.Dispose(disposing);
    }
  }

  public string Key() {
    string ret = vision_apiPINVOKE.peak_core_Interface_Key(swigCPtr);
    // Native errors are not returned but recorded as pending; checking right after the call turns
    // them into a managed exception.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RawInformation Info(int infoCommand) {
    // The returned RawInformation is created with ownership, so disposing it frees the native
    // result.
    RawInformation ret = new RawInformation(vision_apiPINVOKE.peak_core_Interface_Info(swigCPtr, infoCommand), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ID() {
    string ret = vision_apiPINVOKE.peak_core_Interface_ID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string DisplayName() {
    string ret = vision_apiPINVOKE.peak_core_Interface_DisplayName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string TLType() {
    string ret = vision_apiPINVOKE.peak_core_Interface_TLType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UpdateDevices(Timeout timeout_ms) {
    // The timeout is passed as its native handle; a null Timeout becomes a zero pointer through
    // getCPtr.
    vision_apiPINVOKE.peak_core_Interface_UpdateDevices(swigCPtr, Timeout.getCPtr(timeout_ms));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public std.DeviceDescriptorCollection Devices() {
    // The collection wrapper takes ownership of the native collection returned by this call.
    std.DeviceDescriptorCollection ret = new std.DeviceDescriptorCollection(vision_apiPINVOKE.peak_core_Interface_Devices(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System ParentSystem() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_Interface_ParentSystem(swigCPtr);
    // A zero pointer yields null; otherwise the new System wrapper owns the returned handle. The
    // pending-exception check comes after wrapping.
    System ret = (cPtr == IntPtr.Zero) ? null : new System(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__functionT_void_fF_t RegisterDeviceListChangedCallback(SWIGTYPE_p_std__functionT_void_fF_t callback) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_Interface_RegisterDeviceListChangedCallback(swigCPtr, SWIGTYPE_p_std__functionT_void_fF_t.getCPtr(callback));
    // The returned handle is not owned, so dropping it frees nothing; pass it to
    // UnregisterDeviceListChangedCallback to remove the callback.
    SWIGTYPE_p_std__functionT_void_fF_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__functionT_void_fF_t(cPtr, false);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UnregisterDeviceListChangedCallback(SWIGTYPE_p_std__functionT_void_fF_t callbackHandle) {
    vision_apiPINVOKE.peak_core_Interface_UnregisterDeviceListChangedCallback(swigCPtr, SWIGTYPE_p_std__functionT_void_fF_t.getCPtr(callbackHandle));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void RegisterDeviceFound(InterfaceDeviceFound cb) {
    vision_apiPINVOKE.peak_core_Interface_RegisterDeviceFound(swigCPtr, InterfaceDeviceFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceFound(InterfaceDeviceFound cb) {
    vision_apiPINVOKE.peak_core_Interface_UnregisterDeviceFound(swigCPtr, InterfaceDeviceFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private event DeviceFoundEventHandler _DeviceFoundEvent;
  /// <summary>
  /// The managed handler is added first; the native registration happens only when no bridge
  /// exists. This gives one native registration however many handlers subscribe.
  /// </summary>
  public event DeviceFoundEventHandler DeviceFoundEvent {
    add {
      lock (_DeviceFoundEventLock) {
        _DeviceFoundEvent += value;
        if (_DeviceFound_0 == null) {
          _DeviceFound_0 = new DeviceFound_0(this);
          RegisterDeviceFound(_DeviceFound_0);
        }
      }
    }
    // Once the last handler is removed, the delegate becomes null, so the bridge is unregistered
    // natively and released.
    remove {
      lock (_DeviceFoundEventLock) {
        _DeviceFoundEvent -= value;
        if (_DeviceFoundEvent == null) {
          UnregisterDeviceFound(_DeviceFound_0);
          _DeviceFound_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Invoked by the bridge when the native side reports a found device. The delegate is copied
  /// under the lock but called outside it, so handlers may subscribe or unsubscribe without
  /// deadlocking.
  /// </summary>
  internal virtual void TriggerDeviceFoundEvent(DeviceDescriptor arg0) {
    DeviceFoundEventHandler handler;
    lock (_DeviceFoundEventLock) {
      handler = _DeviceFoundEvent;
    }
    if (handler != null) handler(this, arg0);
  }

  /// <summary>
  /// Native callback object for DeviceFound; its call override runs on each native notification and
  /// forwards it to the owning Interface.
  /// </summary>
  internal class DeviceFound_0 : InterfaceDeviceFound {
    private Interface _origin;

    internal DeviceFound_0(Interface origin) {
      _origin = origin;
    }

    protected override void call(DeviceDescriptor arg0) {_origin.TriggerDeviceFoundEvent(arg0); }
  }

  internal void RegisterDeviceReconnected(InterfaceDeviceReconnected cb) {
    vision_apiPINVOKE.peak_core_Interface_RegisterDeviceReconnected(swigCPtr, InterfaceDeviceReconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceReconnected(InterfaceDeviceReconnected cb) {
    vision_apiPINVOKE.peak_core_Interface_UnregisterDeviceReconnected(swigCPtr, InterfaceDeviceReconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private event DeviceReconnectedEventHandler _DeviceReconnectedEvent;
  /// <summary>
  /// Same lazy pattern as DeviceFoundEvent: the first add registers one DeviceReconnected_0 bridge,
  /// and the remove that empties the list unregisters it.
  /// </summary>
  public event DeviceReconnectedEventHandler DeviceReconnectedEvent {
    add {
      lock (_DeviceReconnectedEventLock) {
        _DeviceReconnectedEvent += value;
        if (_DeviceReconnected_0 == null) {
          _DeviceReconnected_0 = new DeviceReconnected_0(this);
          RegisterDeviceReconnected(_DeviceReconnected_0);
        }
      }
    }
    remove {
      lock (_DeviceReconnectedEventLock) {
        _DeviceReconnectedEvent -= value;
        if (_DeviceReconnectedEvent == null) {
          UnregisterDeviceReconnected(_DeviceReconnected_0);
          _DeviceReconnected_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Forwards both the descriptor and the reconnect details to every subscribed handler, using the
  /// same copy-then-invoke pattern.
  /// </summary>
  internal virtual void TriggerDeviceReconnectedEvent(DeviceDescriptor arg0, DeviceReconnectInformation arg1) {
    DeviceReconnectedEventHandler handler;
    lock (_DeviceReconnectedEventLock) {
      handler = _DeviceReconnectedEvent;
    }
    if (handler != null) handler(this, arg0, arg1);
  }

  /// <summary>
  /// Native callback object for DeviceReconnected, passing both native arguments through to the
  /// owning Interface.
  /// </summary>
  internal class DeviceReconnected_0 : InterfaceDeviceReconnected {
    private Interface _origin;

    internal DeviceReconnected_0(Interface origin) {
      _origin = origin;
    }

    protected override void call(DeviceDescriptor arg0, DeviceReconnectInformation arg1) {_origin.TriggerDeviceReconnectedEvent(arg0, arg1); }
  }

  internal void RegisterDeviceDisconnected(InterfaceDeviceDisconnected cb) {
    vision_apiPINVOKE.peak_core_Interface_RegisterDeviceDisconnected(swigCPtr, InterfaceDeviceDisconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceDisconnected(InterfaceDeviceDisconnected cb) {
    vision_apiPINVOKE.peak_core_Interface_UnregisterDeviceDisconnected(swigCPtr, InterfaceDeviceDisconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private event DeviceDisconnectedEventHandler _DeviceDisconnectedEvent;
  /// <summary>
  /// Registers one DeviceDisconnected_0 bridge on first subscription and unregisters it when the
  /// last handler leaves.
  /// </summary>
  public event DeviceDisconnectedEventHandler DeviceDisconnectedEvent {
    add {
      lock (_DeviceDisconnectedEventLock) {
        _DeviceDisconnectedEvent += value;
        if (_DeviceDisconnected_0 == null) {
          _DeviceDisconnected_0 = new DeviceDisconnected_0(this);
          RegisterDeviceDisconnected(_DeviceDisconnected_0);
        }
      }
    }
    remove {
      lock (_DeviceDisconnectedEventLock) {
        _DeviceDisconnectedEvent -= value;
        if (_DeviceDisconnectedEvent == null) {
          UnregisterDeviceDisconnected(_DeviceDisconnected_0);
          _DeviceDisconnected_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Copy-then-invoke dispatch for disconnect notifications coming from the bridge.
  /// </summary>
  internal virtual void TriggerDeviceDisconnectedEvent(DeviceDescriptor arg0) {
    DeviceDisconnectedEventHandler handler;
    lock (_DeviceDisconnectedEventLock) {
      handler = _DeviceDisconnectedEvent;
    }
    if (handler != null) handler(this, arg0);
  }

  /// <summary>
  /// Native callback object for DeviceDisconnected, forwarding the descriptor of the disconnected
  /// device.
  /// </summary>
  internal class DeviceDisconnected_0 : InterfaceDeviceDisconnected {
    private Interface _origin;

    internal DeviceDisconnected_0(Interface origin) {
      _origin = origin;
    }

    protected override void call(DeviceDescriptor arg0) {_origin.TriggerDeviceDisconnectedEvent(arg0); }
  }

  internal void RegisterDeviceLost(InterfaceDeviceLost cb) {
    vision_apiPINVOKE.peak_core_Interface_RegisterDeviceLost(swigCPtr, InterfaceDeviceLost.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceLost(InterfaceDeviceLost cb) {
    vision_apiPINVOKE.peak_core_Interface_UnregisterDeviceLost(swigCPtr, InterfaceDeviceLost.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private event DeviceLostEventHandler _DeviceLostEvent;
  /// <summary>
  /// Same lazy registration scheme for DeviceLost, guarded by its own lock.
  /// </summary>
  public event DeviceLostEventHandler DeviceLostEvent {
    add {
      lock (_DeviceLostEventLock) {
        _DeviceLostEvent += value;
        if (_DeviceLost_0 == null) {
          _DeviceLost_0 = new DeviceLost_0(this);
          RegisterDeviceLost(_DeviceLost_0);
        }
      }
    }
    remove {
      lock (_DeviceLostEventLock) {
        _DeviceLostEvent -= value;
        if (_DeviceLostEvent == null) {
          UnregisterDeviceLost(_DeviceLost_0);
          _DeviceLost_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Unlike the other events, handlers receive only a string rather than a DeviceDescriptor.
  /// </summary>
  internal virtual void TriggerDeviceLostEvent(string arg0) {
    DeviceLostEventHandler handler;
    lock (_DeviceLostEventLock) {
      handler = _DeviceLostEvent;
    }
    if (handler != null) handler(this, arg0);
  }

  /// <summary>
  /// Native callback object for DeviceLost, passing the string argument through unchanged.
  /// </summary>
  internal class DeviceLost_0 : InterfaceDeviceLost {
    private Interface _origin;

    internal DeviceLost_0(Interface origin) {
      _origin = origin;
    }

    protected override void call(string arg0) {_origin.TriggerDeviceLostEvent(arg0); }
  }

  /// <summary>
  /// Handler signatures for the four events; sender is the Interface that raised the event.
  /// </summary>
  public delegate void DeviceDisconnectedEventHandler(object sender, DeviceDescriptor arg0);
  public delegate void DeviceFoundEventHandler(object sender, DeviceDescriptor arg0);
  public delegate void DeviceLostEventHandler(object sender, string arg0);
  public delegate void DeviceReconnectedEventHandler(object sender, DeviceDescriptor arg0, DeviceReconnectInformation arg1);

}
}
