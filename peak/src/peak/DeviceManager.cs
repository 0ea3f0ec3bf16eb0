/*
 * Wraps a native device manager, reached only through a lazily created, cached instance, and
 * exposes its setup calls, timeouts, collections and change notifications to .NET code. Each
 * method forwards to a vision_apiPINVOKE entry point with the wrapped pointer and then rethrows
 * any exception the native side left pending. Each of the eight notification events registers a
 * native callback adapter when it gets its first subscriber and unregisters it when the last one
 * leaves. The adapter calls back into a Trigger method, which raises the managed event.
 * Library.Close clears the cached instance, so a later Instance() call fetches a fresh pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace peak {

public class DeviceManager : IDisposable {
  /// <summary>
  /// Native object pointer, with this wrapper as the HandleRef owner so the garbage collector keeps
  /// the wrapper alive while a native call is using the pointer; Dispose replaces it with a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object; instances handed out by
  /// Instance() are created with false.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Cached wrapper returned by Instance(); read and written only under _lock.
  /// </summary>
  private static DeviceManager _deviceManagerInstance;

  internal DeviceManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls receive a null pointer instead of throwing on the
  /// managed side.
  /// </summary>
  public static HandleRef getCPtr(DeviceManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the pointer over to the caller. Ownership is cleared before Dispose runs, so Dispose
  /// takes its non-throwing path and only zeroes this wrapper's handle. A wrapper that does not own
  /// its object throws, and null yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(DeviceManager obj) {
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

  ~DeviceManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Does nothing once the handle is zero. A non-owning wrapper, such as the one from Instance(),
  /// just forgets its pointer and leaves the native object alive. An owning wrapper has its flag
  /// cleared and then throws, with the handle unchanged, so a second call takes the non-owning path
  /// and zeroes it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Locks on the instance so two concurrent Dispose calls cannot both inspect and change the
    // handle and ownership flag.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Guards _deviceManagerInstance between Instance() and ClearDeviceManagerInstance().
  /// </summary>
  private static readonly object _lock = new object();

  /// <summary>
  /// Drops the cached wrapper without disposing it, so the next Instance() asks the native side for
  /// a new pointer; Library.Close calls this before closing the native library.
  /// </summary>
  internal static void ClearDeviceManagerInstance()
  {
    lock(_lock)
    {
      _deviceManagerInstance = null;
    }
  }

  /// <summary>
  /// Returns the same wrapper on every call until ClearDeviceManagerInstance runs, creating it on
  /// first use under _lock so two threads cannot build two wrappers.
  /// </summary>
  public static peak.DeviceManager Instance() {
    lock(_lock)
    {
      if (_deviceManagerInstance == null)
      {
        IntPtr cPtr = vision_apiPINVOKE.peak_DeviceManager_Instance();
        // A native failure is stored as a pending exception and rethrown here, so nothing is
        // cached when the native call failed.
        if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        // A zero pointer leaves the cache empty, so this call returns null and the next call tries
        // again.
        if (cPtr != IntPtr.Zero)
        {
          // Created as non-owning, so disposing it only detaches the wrapper and never tries to
          // destroy the native object.
          _deviceManagerInstance = new peak.DeviceManager(cPtr, false);
        } 
      }
      return _deviceManagerInstance;
    }
  }

  /// <summary>
  /// Passes the file path string to the native manager; the same pending-exception check follows
  /// every native call in this class.
  /// </summary>
  public void AddProducerLibrary(string ctiPath) {
    vision_apiPINVOKE.peak_DeviceManager_AddProducerLibrary__SWIG_0(swigCPtr, ctiPath);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload taking an already wrapped library object; a null library is passed as a zero handle
  /// by its getCPtr.
  /// </summary>
  public void AddProducerLibrary(peak.core.ProducerLibrary library) {
    vision_apiPINVOKE.peak_DeviceManager_AddProducerLibrary__SWIG_1(swigCPtr, peak.core.ProducerLibrary.getCPtr(library));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is cast to int, so the native side receives 0 for ErrorOnOpenDevices and 1 for
  /// IgnoreOpenDevices.
  /// </summary>
  public void Reset(DeviceManager.ResetPolicy resetPolicy) {
    vision_apiPINVOKE.peak_DeviceManager_Reset__SWIG_0(swigCPtr, (int)resetPolicy);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload with no policy argument; the native side decides how it resets.
  /// </summary>
  public void Reset() {
    vision_apiPINVOKE.peak_DeviceManager_Reset__SWIG_1(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call builds a new Timeout wrapper that owns the returned native value.
  /// </summary>
  public peak.core.Timeout InterfaceUpdateTimeout() {
    peak.core.Timeout ret = new peak.core.Timeout(vision_apiPINVOKE.peak_DeviceManager_InterfaceUpdateTimeout(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the timeout's pointer; a null argument becomes a zero handle.
  /// </summary>
  public void SetInterfaceUpdateTimeout(peak.core.Timeout timeout_ms) {
    vision_apiPINVOKE.peak_DeviceManager_SetInterfaceUpdateTimeout(swigCPtr, peak.core.Timeout.getCPtr(timeout_ms));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as InterfaceUpdateTimeout: a new owning wrapper per call.
  /// </summary>
  public peak.core.Timeout DeviceUpdateTimeout() {
    peak.core.Timeout ret = new peak.core.Timeout(vision_apiPINVOKE.peak_DeviceManager_DeviceUpdateTimeout(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDeviceUpdateTimeout(peak.core.Timeout timeout_ms) {
    vision_apiPINVOKE.peak_DeviceManager_SetDeviceUpdateTimeout(swigCPtr, peak.core.Timeout.getCPtr(timeout_ms));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning collection wrapper, so a list taken earlier does not change
  /// when the manager changes.
  /// </summary>
  public std.SystemCollection Systems() {
    std.SystemCollection ret = new std.SystemCollection(vision_apiPINVOKE.peak_DeviceManager_Systems(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.InterfaceCollection Interfaces() {
    std.InterfaceCollection ret = new std.InterfaceCollection(vision_apiPINVOKE.peak_DeviceManager_Interfaces(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.DeviceDescriptorCollection Devices() {
    std.DeviceDescriptorCollection ret = new std.DeviceDescriptorCollection(vision_apiPINVOKE.peak_DeviceManager_Devices(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only from the SystemFoundEvent add accessor, while it holds _SystemFoundEventLock.
  /// </summary>
  internal void RegisterSystemFound(DeviceManagerSystemFound cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterSystemFound(swigCPtr, DeviceManagerSystemFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterSystemFound(DeviceManagerSystemFound cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterSystemFound(swigCPtr, DeviceManagerSystemFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adapter handed to the native side: when the native callback fires, call forwards the System to
  /// its DeviceManager's trigger method.
  /// </summary>
  internal class SystemFound_0 : DeviceManagerSystemFound {
    private DeviceManager _origin;

    internal SystemFound_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call(peak.core.System arg0) {
      _origin.TriggerSystemFoundEvent(arg0);
    }

  }

  /// <summary>
  /// One lock per event, so subscribing to one notification never waits on another.
  /// </summary>
  private readonly object _SystemFoundEventLock = new object();

  /// <summary>
  /// Adapter currently registered with the native side, or null when none is. The reference is kept
  /// so the same object can be passed to UnregisterSystemFound.
  /// </summary>
  private SystemFound_0 _SystemFound_0;

  /// <summary>
  /// Private backing delegate list; subscribers go through the public accessor below so
  /// registration follows the handler count.
  /// </summary>
  private event SystemFoundEventHandler _SystemFoundEvent;
  public event SystemFoundEventHandler SystemFoundEvent
  {
    add 
    {
      // Example: the first subscriber finds _SystemFound_0 null and registers a new adapter; a
      // second subscriber is only appended, and the native side still calls back once per
      // notification.
      lock (_SystemFoundEventLock)
      {
        _SystemFoundEvent += value;

        if (_SystemFound_0 == null)
        {
          _SystemFound_0 = new SystemFound_0(this);
          RegisterSystemFound(_SystemFound_0);
        }
      }
    }

    remove
    {
      lock (_SystemFoundEventLock)
      {
        _SystemFoundEvent -= value;

        // When the last handler is removed, the adapter is unregistered and cleared, so a later
        // add registers a fresh one.
        if (_SystemFoundEvent == null)
        {
          UnregisterSystemFound(_SystemFound_0);
          _SystemFound_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Takes a copy of the handler list under the lock and invokes it outside, so a slow handler does
  /// not block add or remove on other threads.
  /// </summary>
  internal virtual void TriggerSystemFoundEvent(peak.core.System arg0) {
    SystemFoundEventHandler handler;
    lock (_SystemFoundEventLock)
    {
      handler = _SystemFoundEvent;
    }
    // Null when every subscriber left between the native callback and this point; the notification
    // is then dropped.
    if (handler != null)
    {
      handler(this, arg0);
    }
  }

  /// <summary>
  /// Used only by InterfaceFoundEvent, which follows the same register-on-first and
  /// unregister-on-last pattern as SystemFoundEvent.
  /// </summary>
  internal void RegisterInterfaceFound(DeviceManagerInterfaceFound cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterInterfaceFound(swigCPtr, DeviceManagerInterfaceFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterInterfaceFound(DeviceManagerInterfaceFound cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterInterfaceFound(swigCPtr, DeviceManagerInterfaceFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards each native interface-found callback to TriggerInterfaceFoundEvent on its owning
  /// manager.
  /// </summary>
  internal class InterfaceFound_0 : DeviceManagerInterfaceFound {
    private DeviceManager _origin;

    internal InterfaceFound_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call(peak.core.Interface arg0) {
      _origin.TriggerInterfaceFoundEvent(arg0);
    }

  }

  private readonly object _InterfaceFoundEventLock = new object();

  private InterfaceFound_0 _InterfaceFound_0;

  private event InterfaceFoundEventHandler _InterfaceFoundEvent;
  /// <summary>
  /// The add and remove accessors keep _InterfaceFound_0 non-null exactly while the native callback
  /// is registered.
  /// </summary>
  public event InterfaceFoundEventHandler InterfaceFoundEvent
  {
    add 
    {
      lock (_InterfaceFoundEventLock)
      {
        _InterfaceFoundEvent += value;

        if (_InterfaceFound_0 == null)
        {
          _InterfaceFound_0 = new InterfaceFound_0(this);
          RegisterInterfaceFound(_InterfaceFound_0);
        }
      }
    }

    remove
    {
      lock (_InterfaceFoundEventLock)
      {
        _InterfaceFoundEvent -= value;

        if (_InterfaceFoundEvent == null)
        {
          UnregisterInterfaceFound(_InterfaceFound_0);
          _InterfaceFound_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Copies the handler list under the lock and invokes it outside the lock.
  /// </summary>
  internal virtual void TriggerInterfaceFoundEvent(peak.core.Interface arg0) {
    InterfaceFoundEventHandler handler;
    lock (_InterfaceFoundEventLock)
    {
      handler = _InterfaceFoundEvent;
    }
    if (handler != null)
    {
      handler(this, arg0);
    }
  }

  /// <summary>
  /// Used only by InterfaceLostEvent.
  /// </summary>
  internal void RegisterInterfaceLost(DeviceManagerInterfaceLost cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterInterfaceLost(swigCPtr, DeviceManagerInterfaceLost.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterInterfaceLost(DeviceManagerInterfaceLost cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterInterfaceLost(swigCPtr, DeviceManagerInterfaceLost.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The lost interface arrives as a string rather than an Interface object, and is forwarded
  /// unchanged.
  /// </summary>
  internal class InterfaceLost_0 : DeviceManagerInterfaceLost {
    private DeviceManager _origin;

    internal InterfaceLost_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call(string arg0) {
      _origin.TriggerInterfaceLostEvent(arg0);
    }

  }

  private readonly object _InterfaceLostEventLock = new object();

  private InterfaceLost_0 _InterfaceLost_0;

  private event InterfaceLostEventHandler _InterfaceLostEvent;
  /// <summary>
  /// Same accessor pattern as the other events, guarded by _InterfaceLostEventLock.
  /// </summary>
  public event InterfaceLostEventHandler InterfaceLostEvent
  {
    add 
    {
      lock (_InterfaceLostEventLock)
      {
        _InterfaceLostEvent += value;

        if (_InterfaceLost_0 == null)
        {
          _InterfaceLost_0 = new InterfaceLost_0(this);
          RegisterInterfaceLost(_InterfaceLost_0);
        }
      }
    }

    remove
    {
      lock (_InterfaceLostEventLock)
      {
        _InterfaceLostEvent -= value;

        if (_InterfaceLostEvent == null)
        {
          UnregisterInterfaceLost(_InterfaceLost_0);
          _InterfaceLost_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Raises the event with the string from the native callback.
  /// </summary>
  internal virtual void TriggerInterfaceLostEvent(string arg0) {
    InterfaceLostEventHandler handler;
    lock (_InterfaceLostEventLock)
    {
      handler = _InterfaceLostEvent;
    }
    if (handler != null)
    {
      handler(this, arg0);
    }
  }

  /// <summary>
  /// Used only by DeviceFoundEvent.
  /// </summary>
  internal void RegisterDeviceFound(DeviceManagerDeviceFound cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterDeviceFound(swigCPtr, DeviceManagerDeviceFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceFound(DeviceManagerDeviceFound cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterDeviceFound(swigCPtr, DeviceManagerDeviceFound.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the DeviceDescriptor from the native callback to TriggerDeviceFoundEvent.
  /// </summary>
  internal class DeviceFound_0 : DeviceManagerDeviceFound {
    private DeviceManager _origin;

    internal DeviceFound_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call(peak.core.DeviceDescriptor arg0) {
      _origin.TriggerDeviceFoundEvent(arg0);
    }

  }

  private readonly object _DeviceFoundEventLock = new object();

  private DeviceFound_0 _DeviceFound_0;

  private event DeviceFoundEventHandler _DeviceFoundEvent;
  /// <summary>
  /// Registers the native callback on the first subscriber and unregisters it after the last one
  /// leaves.
  /// </summary>
  public event DeviceFoundEventHandler DeviceFoundEvent
  {
    add 
    {
      lock (_DeviceFoundEventLock)
      {
        _DeviceFoundEvent += value;

        if (_DeviceFound_0 == null)
        {
          _DeviceFound_0 = new DeviceFound_0(this);
          RegisterDeviceFound(_DeviceFound_0);
        }
      }
    }

    remove
    {
      lock (_DeviceFoundEventLock)
      {
        _DeviceFoundEvent -= value;

        if (_DeviceFoundEvent == null)
        {
          UnregisterDeviceFound(_DeviceFound_0);
          _DeviceFound_0 = null;
        }
      }
    }
  }

  internal virtual void TriggerDeviceFoundEvent(peak.core.DeviceDescriptor arg0) {
    DeviceFoundEventHandler handler;
    lock (_DeviceFoundEventLock)
    {
      handler = _DeviceFoundEvent;
    }
    if (handler != null)
    {
      handler(this, arg0);
    }
  }

  /// <summary>
  /// Used only by DeviceReconnectedEvent.
  /// </summary>
  internal void RegisterDeviceReconnected(DeviceManagerDeviceReconnected cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterDeviceReconnected(swigCPtr, DeviceManagerDeviceReconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceReconnected(DeviceManagerDeviceReconnected cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterDeviceReconnected(swigCPtr, DeviceManagerDeviceReconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The only adapter with two arguments: the descriptor and the reconnect information are passed
  /// on together.
  /// </summary>
  internal class DeviceReconnected_0 : DeviceManagerDeviceReconnected {
    private DeviceManager _origin;

    internal DeviceReconnected_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call(peak.core.DeviceDescriptor arg0,
      peak.core.DeviceReconnectInformation arg1) {
      _origin.TriggerDeviceReconnectedEvent(arg0, arg1);
    }

  }

  private readonly object _DeviceReconnectedEventLock = new object();

  private DeviceReconnected_0 _DeviceReconnected_0;

  private event DeviceReconnectedEventHandler _DeviceReconnectedEvent;
  /// <summary>
  /// Same registration pattern as the other events, under _DeviceReconnectedEventLock.
  /// </summary>
  public event DeviceReconnectedEventHandler DeviceReconnectedEvent
  {
    add 
    {
      lock (_DeviceReconnectedEventLock)
      {
        _DeviceReconnectedEvent += value;

        if (_DeviceReconnected_0 == null)
        {
          _DeviceReconnected_0 = new DeviceReconnected_0(this);
          RegisterDeviceReconnected(_DeviceReconnected_0);
        }
      }
    }

    remove
    {
      lock (_DeviceReconnectedEventLock)
      {
        _DeviceReconnectedEvent -= value;

        if (_DeviceReconnectedEvent == null)
        {
          UnregisterDeviceReconnected(_DeviceReconnected_0);
          _DeviceReconnected_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Handlers receive the manager as sender, followed by both callback arguments in the same order.
  /// </summary>
  internal virtual void TriggerDeviceReconnectedEvent(peak.core.DeviceDescriptor arg0,
    peak.core.DeviceReconnectInformation arg1) {
    DeviceReconnectedEventHandler handler;
    lock (_DeviceReconnectedEventLock)
    {
      handler = _DeviceReconnectedEvent;
    }
    if (handler != null)
    {
      handler(this, arg0, arg1);
    }
  }

  /// <summary>
  /// Used only by DeviceDisconnectedEvent.
  /// </summary>
  internal void RegisterDeviceDisconnected(DeviceManagerDeviceDisconnected cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterDeviceDisconnected(swigCPtr, DeviceManagerDeviceDisconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceDisconnected(DeviceManagerDeviceDisconnected cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterDeviceDisconnected(swigCPtr, DeviceManagerDeviceDisconnected.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal class DeviceDisconnected_0 : DeviceManagerDeviceDisconnected {
    private DeviceManager _origin;

    internal DeviceDisconnected_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call(peak.core.DeviceDescriptor arg0) {
      _origin.TriggerDeviceDisconnectedEvent(arg0);
    }

  }

  private readonly object _DeviceDisconnectedEventLock = new object();

  private DeviceDisconnected_0 _DeviceDisconnected_0;

  private event DeviceDisconnectedEventHandler _DeviceDisconnectedEvent;
  /// <summary>
  /// Same registration pattern, under _DeviceDisconnectedEventLock.
  /// </summary>
  public event DeviceDisconnectedEventHandler DeviceDisconnectedEvent
  {
    add 
    {
      lock (_DeviceDisconnectedEventLock)
      {
        _DeviceDisconnectedEvent += value;

        if (_DeviceDisconnected_0 == null)
        {
          _DeviceDisconnected_0 = new DeviceDisconnected_0(this);
          RegisterDeviceDisconnected(_DeviceDisconnected_0);
        }
      }
    }

    remove
    {
      lock (_DeviceDisconnectedEventLock)
      {
        _DeviceDisconnectedEvent -= value;

        if (_DeviceDisconnectedEvent == null)
        {
          UnregisterDeviceDisconnected(_DeviceDisconnected_0);
          _DeviceDisconnected_0 = null;
        }
      }
    }
  }

  internal virtual void TriggerDeviceDisconnectedEvent(peak.core.DeviceDescriptor arg0) {
    DeviceDisconnectedEventHandler handler;
    lock (_DeviceDisconnectedEventLock)
    {
      handler = _DeviceDisconnectedEvent;
    }
    if (handler != null)
    {
      handler(this, arg0);
    }
  }

  /// <summary>
  /// Used only by DeviceLostEvent.
  /// </summary>
  internal void RegisterDeviceLost(DeviceManagerDeviceLost cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterDeviceLost(swigCPtr, DeviceManagerDeviceLost.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceLost(DeviceManagerDeviceLost cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterDeviceLost(swigCPtr, DeviceManagerDeviceLost.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A lost device arrives as a string, like a lost interface, and is forwarded unchanged.
  /// </summary>
  internal class DeviceLost_0 : DeviceManagerDeviceLost {
    private DeviceManager _origin;

    internal DeviceLost_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call(string arg0) {
      _origin.TriggerDeviceLostEvent(arg0);
    }

  }

  private readonly object _DeviceLostEventLock = new object();

  private DeviceLost_0 _DeviceLost_0;

  private event DeviceLostEventHandler _DeviceLostEvent;
  /// <summary>
  /// Same registration pattern, under _DeviceLostEventLock.
  /// </summary>
  public event DeviceLostEventHandler DeviceLostEvent
  {
    add 
    {
      lock (_DeviceLostEventLock)
      {
        _DeviceLostEvent += value;

        if (_DeviceLost_0 == null)
        {
          _DeviceLost_0 = new DeviceLost_0(this);
          RegisterDeviceLost(_DeviceLost_0);
        }
      }
    }

    remove
    {
      lock (_DeviceLostEventLock)
      {
        _DeviceLostEvent -= value;

        if (_DeviceLostEvent == null)
        {
          UnregisterDeviceLost(_DeviceLost_0);
          _DeviceLost_0 = null;
        }
      }
    }
  }

  internal virtual void TriggerDeviceLostEvent(string arg0) {
    DeviceLostEventHandler handler;
    lock (_DeviceLostEventLock)
    {
      handler = _DeviceLostEvent;
    }
    if (handler != null)
    {
      handler(this, arg0);
    }
  }

  /// <summary>
  /// Used only by DeviceListChangedEvent.
  /// </summary>
  internal void RegisterDeviceListChanged(DeviceManagerDeviceListChanged cb) {
    vision_apiPINVOKE.peak_DeviceManager_RegisterDeviceListChanged(swigCPtr, DeviceManagerDeviceListChanged.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  internal void UnregisterDeviceListChanged(DeviceManagerDeviceListChanged cb) {
    vision_apiPINVOKE.peak_DeviceManager_UnregisterDeviceListChanged(swigCPtr, DeviceManagerDeviceListChanged.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native callback has no arguments; the adapter only signals that the list changed.
  /// </summary>
  internal class DeviceListChanged_0 : DeviceManagerDeviceListChanged {
    private DeviceManager _origin;

    internal DeviceListChanged_0(DeviceManager origin) {
      _origin = origin;
    }

    protected override void call() {
      _origin.TriggerDeviceListChangedEvent();
    }

  }

  private readonly object _DeviceListChangedEventLock = new object();

  private DeviceListChanged_0 _DeviceListChanged_0;

  private event DeviceListChangedEventHandler _DeviceListChangedEvent;
  /// <summary>
  /// Same registration pattern, under _DeviceListChangedEventLock.
  /// </summary>
  public event DeviceListChangedEventHandler DeviceListChangedEvent
  {
    add 
    {
      lock (_DeviceListChangedEventLock)
      {
        _DeviceListChangedEvent += value;

        if (_DeviceListChanged_0 == null)
        {
          _DeviceListChanged_0 = new DeviceListChanged_0(this);
          RegisterDeviceListChanged(_DeviceListChanged_0);
        }
      }
    }

    remove
    {
      lock (_DeviceListChangedEventLock)
      {
        _DeviceListChangedEvent -= value;

        if (_DeviceListChangedEvent == null)
        {
          UnregisterDeviceListChanged(_DeviceListChanged_0);
          _DeviceListChanged_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Handlers get only the sender; they call Devices() to read the new list.
  /// </summary>
  internal virtual void TriggerDeviceListChangedEvent() {
    DeviceListChangedEventHandler handler;
    lock (_DeviceListChangedEventLock)
    {
      handler = _DeviceListChangedEvent;
    }
    if (handler != null)
    {
      handler(this);
    }
  }

  /// <summary>
  /// Native overload that also takes an error callback object; it is reached only through the
  /// public Update taking an UpdateError delegate.
  /// </summary>
  private void Update(DeviceManager.UpdatePolicy updatePolicy, DeviceManagerUpdateError cb) {
    vision_apiPINVOKE.peak_DeviceManager_Update__SWIG_0(swigCPtr, (int)updatePolicy, DeviceManagerUpdateError.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The policy is cast to int: 0 for ScanEnvironmentForProducerLibraries and 1 for
  /// DontScanEnvironmentForProducerLibraries.
  /// </summary>
  public void Update(DeviceManager.UpdatePolicy updatePolicy) {
    vision_apiPINVOKE.peak_DeviceManager_Update__SWIG_1(swigCPtr, (int)updatePolicy);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload with no policy and no error callback; the native side uses its own defaults.
  /// </summary>
  public void Update() {
    vision_apiPINVOKE.peak_DeviceManager_Update__SWIG_2(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps a caller's UpdateError delegate so the native side can report update errors to it as
  /// strings.
  /// </summary>
  internal class UpdateError_0 : DeviceManagerUpdateError {
    private UpdateError _UpdateError;

    internal UpdateError_0(UpdateError del) {
      _UpdateError = del;
    }

    protected override void call(string arg0) {
      _UpdateError(arg0);
    }

  }

  /// <summary>
  /// Wraps the delegate in a new adapter for this call only, then forwards to the private overload.
  /// </summary>
  public void Update(DeviceManager.UpdatePolicy updatePolicy, UpdateError errorDelegate) {
    Update(updatePolicy, new UpdateError_0(errorDelegate));
  }

/// <summary>
/// Member order fixes the int sent to Reset, so reordering the members changes what the native side
/// receives.
/// </summary>
public enum ResetPolicy {
    ErrorOnOpenDevices,
    IgnoreOpenDevices
  }

  /// <summary>
  /// Member order fixes the int sent to Update, as with ResetPolicy.
  /// </summary>
  public enum UpdatePolicy {
    ScanEnvironmentForProducerLibraries,
    DontScanEnvironmentForProducerLibraries
  }

  /// <summary>
  /// Each event passes the raising DeviceManager as sender.
  /// </summary>
  public delegate void SystemFoundEventHandler(object sender, peak.core.System arg0);
  public delegate void InterfaceFoundEventHandler(object sender, peak.core.Interface arg0);
  public delegate void InterfaceLostEventHandler(object sender, string arg0);
  public delegate void DeviceFoundEventHandler(object sender, peak.core.DeviceDescriptor arg0);
  public delegate void DeviceReconnectedEventHandler(object sender, peak.core.DeviceDescriptor arg0, peak.core.DeviceReconnectInformation arg1);
  public delegate void DeviceDisconnectedEventHandler(object sender, peak.core.DeviceDescriptor arg0);
  public delegate void DeviceLostEventHandler(object sender, string arg0);
  public delegate void DeviceListChangedEventHandler(object sender);
  /// <summary>
  /// Unlike the event delegates, this one has no sender and receives only the error text.
  /// </summary>
  public delegate void UpdateError(string arg0);
}
}
