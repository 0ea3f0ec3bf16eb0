namespace peak
{
namespace core
{
using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// An observation of firmware updating with progress informations and a final result (finished or failed). The
/// FirmwareUpdater is starting the observation of the firmware update by calling the update started event once.
/// Then the update step started event is called when a substep of the firmware update is getting active or reactive.
/// If during the firmware update progress information of the current substep is avaiable the update step progress
/// changed event is called repeatedly to give this information to the observer. Finally when a substep is complete the
/// update step finished event is called. Optimally this is overlapped with the same event, meaning when one substep
/// start event is running the last one of the other substep should finish at the same time, e.g. last progres of the
/// updating substep or substep finishing in last progress of validation. If the firmware update has successfully been
/// performed the update finished event is called to stop the observation or if the update failed the failed event is
/// called with the occurred error message.
/// </summary>
public class FirmwareUpdateProgressObserver : global::System.IDisposable {
  /// <summary>
  /// Wrapped handle to the native observer. HandleRef keeps this wrapper reachable while a P/Invoke
  /// call is using the pointer. The handle becomes zero once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native observer on Dispose or finalization. When false,
  /// another owner frees it.
  /// </summary>
  protected bool swigCMemOwn;
internal  FirmwareUpdateProgressObserver(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(FirmwareUpdateProgressObserver obj) {
    // A null wrapper maps to a zero handle, so the native call gets a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. A null wrapper yields a zero handle.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef swigRelease(FirmwareUpdateProgressObserver obj) {
    if (obj != null) {
      // Only an owning wrapper can give ownership away. Releasing a borrowed pointer would let two
      // parties think they may delete it.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      // The flag must be cleared before Dispose, or Dispose would delete the native object whose
      // handle is about to be returned.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// Safety net for wrappers that were never disposed. It frees the native object only if this
  /// wrapper still owns it.
  /// </summary>
  ~FirmwareUpdateProgressObserver() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Safe to call more than once. After the first call the handle is zero and the body is skipped.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second pass through this method
          // cannot delete the same native object twice.
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_peak_core_FirmwareUpdateProgressObserver(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned. A disposed wrapper then passes
        // a null pointer to any later native call.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public FirmwareUpdateProgressObserver() : this(vision_apiPINVOKE.new_peak_core_FirmwareUpdateProgressObserver(), true) {
    // Errors raised on the native side are stored as pending and rethrown here as managed
    // exceptions.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Registers an event handler for the UpdateStarted event.
/// </summary>
  internal void RegisterUpdateStarted(FirmwareUpdateProgressObserverUpdateStarted cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStarted(swigCPtr, FirmwareUpdateProgressObserverUpdateStarted.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Unregisters a given event handler for the UpdateStarted event if this handler is registered. Otherwise this
/// function does nothing.
/// </summary>
  internal void UnregisterUpdateStarted(FirmwareUpdateProgressObserverUpdateStarted cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStarted(swigCPtr, FirmwareUpdateProgressObserverUpdateStarted.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private readonly object _UpdateStartedEventLock = new object();
  private event UpdateStartedEventHandler _UpdateStartedEvent;
  public event UpdateStartedEventHandler UpdateStartedEvent {
    add {
      lock (_UpdateStartedEventLock) {
        _UpdateStartedEvent += value;

        // Only the first subscriber creates the native bridge and registers it. Later subscribers
        // just join the managed multicast delegate, so the native side sees at most one callback
        // per event.
        if (_UpdateStarted_0 == null) {
          _UpdateStarted_0 = new UpdateStarted_0(this);
          // The bridge field keeps the callback object reachable for as long as it is registered.
          RegisterUpdateStarted(_UpdateStarted_0);
        }
      }
    }
    remove {
      lock (_UpdateStartedEventLock) {
        _UpdateStartedEvent -= value;

        // When the last handler is removed, the native callback is unregistered and the bridge is
        // dropped. The next add then creates and registers a fresh one.
        if (_UpdateStartedEvent == null) {
          UnregisterUpdateStarted(_UpdateStarted_0);
        _UpdateStarted_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Called through the native bridge. The delegate is copied under the lock and invoked outside
  /// it. A handler can therefore subscribe or unsubscribe without deadlocking. A handler removed on
  /// another thread may still receive one call already in progress. The sender passed to handlers
  /// is this observer.
  /// </summary>
  internal virtual void TriggerUpdateStartedEvent(FirmwareUpdateInformation arg0, uint arg1) {
    UpdateStartedEventHandler handler;
    // Each event has its own lock, so handlers for different events do not block each other's
    // subscription.
    lock (_UpdateStartedEventLock) {
      handler = _UpdateStartedEvent;
    }
    if (handler != null) {
      handler(this, arg0, arg1);
    }
  }

/// <summary>
/// Registers an event handler for the UpdateStepStarted event.
/// </summary>
  internal void RegisterUpdateStepStarted(FirmwareUpdateProgressObserverUpdateStepStarted cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepStarted(swigCPtr, FirmwareUpdateProgressObserverUpdateStepStarted.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Unregisters a given event handler for the UpdateStepStarted event if this handler is registered. Otherwise this
/// function does nothing.
/// </summary>
  internal void UnregisterUpdateStepStarted(FirmwareUpdateProgressObserverUpdateStepStarted cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepStarted(swigCPtr, FirmwareUpdateProgressObserverUpdateStepStarted.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private readonly object _UpdateStepStartedEventLock = new object();
  private event UpdateStepStartedEventHandler _UpdateStepStartedEvent;
  public event UpdateStepStartedEventHandler UpdateStepStartedEvent {
    add {
      lock (_UpdateStepStartedEventLock) {
        _UpdateStepStartedEvent += value;

        // Same registration scheme as UpdateStarted: one native bridge, created by the first
        // subscriber.
        if (_UpdateStepStarted_0 == null) {
          _UpdateStepStarted_0 = new UpdateStepStarted_0(this);
          RegisterUpdateStepStarted(_UpdateStepStarted_0);
        }
      }
    }
    remove {
      lock (_UpdateStepStartedEventLock) {
        _UpdateStepStartedEvent -= value;

        if (_UpdateStepStartedEvent == null) {
          UnregisterUpdateStepStarted(_UpdateStepStarted_0);
        _UpdateStepStarted_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Raised when a substep becomes active, or active again. The same step may therefore be reported
  /// as started more than once.
  /// </summary>
  internal virtual void TriggerUpdateStepStartedEvent(FirmwareUpdateStep arg0, uint arg1, string arg2) {
    UpdateStepStartedEventHandler handler;
    lock (_UpdateStepStartedEventLock) {
      handler = _UpdateStepStartedEvent;
    }
    if (handler != null) {
      handler(this, arg0, arg1, arg2);
    }
  }

/// <summary>
/// Registers an event handler for the UpdateStepProgressChanged event.
/// </summary>
  internal void RegisterUpdateStepProgressChanged(FirmwareUpdateProgressObserverUpdateStepProgressChanged cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepProgressChanged(swigCPtr, FirmwareUpdateProgressObserverUpdateStepProgressChanged.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Unregisters a given event handler for the UpdateStepProgressChanged event if this handler is registered.
/// Otherwise this function does nothing.
/// </summary>
  internal void UnregisterUpdateStepProgressChanged(FirmwareUpdateProgressObserverUpdateStepProgressChanged cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepProgressChanged(swigCPtr, FirmwareUpdateProgressObserverUpdateStepProgressChanged.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private readonly object _UpdateStepProgressChangedEventLock = new object();
  private event UpdateStepProgressChangedEventHandler _UpdateStepProgressChangedEvent;
  public event UpdateStepProgressChangedEventHandler UpdateStepProgressChangedEvent {
    add {
      lock (_UpdateStepProgressChangedEventLock) {
        _UpdateStepProgressChangedEvent += value;

        if (_UpdateStepProgressChanged_0 == null) {
          _UpdateStepProgressChanged_0 = new UpdateStepProgressChanged_0(this);
          RegisterUpdateStepProgressChanged(_UpdateStepProgressChanged_0);
        }
      }
    }
    remove {
      lock (_UpdateStepProgressChangedEventLock) {
        _UpdateStepProgressChangedEvent -= value;

        if (_UpdateStepProgressChangedEvent == null) {
          UnregisterUpdateStepProgressChanged(_UpdateStepProgressChanged_0);
        _UpdateStepProgressChanged_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Raised repeatedly while progress for the current substep is available. The step argument names
  /// the substep whose progress changed.
  /// </summary>
  internal virtual void TriggerUpdateStepProgressChangedEvent(FirmwareUpdateStep arg0, double arg1) {
    UpdateStepProgressChangedEventHandler handler;
    lock (_UpdateStepProgressChangedEventLock) {
      handler = _UpdateStepProgressChangedEvent;
    }
    if (handler != null) {
      handler(this, arg0, arg1);
    }
  }

/// <summary>
/// Registers an event handler for the UpdateStepFinished event.
/// </summary>
  internal void RegisterUpdateStepFinished(FirmwareUpdateProgressObserverUpdateStepFinished cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepFinished(swigCPtr, FirmwareUpdateProgressObserverUpdateStepFinished.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Unregisters a given event handler for the UpdateStepFinished event if this handler is registered. Otherwise this
/// function does nothing.
/// </summary>
  internal void UnregisterUpdateStepFinished(FirmwareUpdateProgressObserverUpdateStepFinished cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepFinished(swigCPtr, FirmwareUpdateProgressObserverUpdateStepFinished.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private readonly object _UpdateStepFinishedEventLock = new object();
  private event UpdateStepFinishedEventHandler _UpdateStepFinishedEvent;
  public event UpdateStepFinishedEventHandler UpdateStepFinishedEvent {
    add {
      lock (_UpdateStepFinishedEventLock) {
        _UpdateStepFinishedEvent += value;

        if (_UpdateStepFinished_0 == null) {
          _UpdateStepFinished_0 = new UpdateStepFinished_0(this);
          RegisterUpdateStepFinished(_UpdateStepFinished_0);
        }
      }
    }
    remove {
      lock (_UpdateStepFinishedEventLock) {
        _UpdateStepFinishedEvent -= value;

        if (_UpdateStepFinishedEvent == null) {
          UnregisterUpdateStepFinished(_UpdateStepFinished_0);
        _UpdateStepFinished_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Per the class description, this may overlap with the next step's start event rather than
  /// strictly preceding it.
  /// </summary>
  internal virtual void TriggerUpdateStepFinishedEvent(FirmwareUpdateStep arg0) {
    UpdateStepFinishedEventHandler handler;
    lock (_UpdateStepFinishedEventLock) {
      handler = _UpdateStepFinishedEvent;
    }
    if (handler != null) {
      handler(this, arg0);
    }
  }

/// <summary>
/// Registers an event handler for the UpdateFinished event.
/// </summary>
  internal void RegisterUpdateFinished(FirmwareUpdateProgressObserverUpdateFinished cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_RegisterUpdateFinished(swigCPtr, FirmwareUpdateProgressObserverUpdateFinished.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Unregisters a given event handler for the UpdateFinished event if this handler is registered. Otherwise this
/// function does nothing.
/// </summary>
  internal void UnregisterUpdateFinished(FirmwareUpdateProgressObserverUpdateFinished cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateFinished(swigCPtr, FirmwareUpdateProgressObserverUpdateFinished.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private readonly object _UpdateFinishedEventLock = new object();
  private event UpdateFinishedEventHandler _UpdateFinishedEvent;
  public event UpdateFinishedEventHandler UpdateFinishedEvent {
    add {
      lock (_UpdateFinishedEventLock) {
        _UpdateFinishedEvent += value;

        if (_UpdateFinished_0 == null) {
          _UpdateFinished_0 = new UpdateFinished_0(this);
          RegisterUpdateFinished(_UpdateFinished_0);
        }
      }
    }
    remove {
      lock (_UpdateFinishedEventLock) {
        _UpdateFinishedEvent -= value;

        if (_UpdateFinishedEvent == null) {
          UnregisterUpdateFinished(_UpdateFinished_0);
        _UpdateFinished_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Terminal event for a successful update. Per the class description, this and UpdateFailed end
  /// the observation.
  /// </summary>
  internal virtual void TriggerUpdateFinishedEvent() {
    UpdateFinishedEventHandler handler;
    lock (_UpdateFinishedEventLock) {
      handler = _UpdateFinishedEvent;
    }
    if (handler != null) {
      handler(this);
    }
  }

/// <summary>
/// Registers an event handler for the UpdateFailed event.
/// </summary>
  internal void RegisterUpdateFailed(FirmwareUpdateProgressObserverUpdateFailed cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_RegisterUpdateFailed(swigCPtr, FirmwareUpdateProgressObserverUpdateFailed.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Unregisters a given event handler for the UpdateFailed event if this handler is registered. Otherwise this
/// function does nothing.
/// </summary>
  internal void UnregisterUpdateFailed(FirmwareUpdateProgressObserverUpdateFailed cb) {
    vision_apiPINVOKE.peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateFailed(swigCPtr, FirmwareUpdateProgressObserverUpdateFailed.getCPtr(cb));
  if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  private readonly object _UpdateFailedEventLock = new object();
  private event UpdateFailedEventHandler _UpdateFailedEvent;
  public event UpdateFailedEventHandler UpdateFailedEvent {
    add {
      lock (_UpdateFailedEventLock) {
        _UpdateFailedEvent += value;

        if (_UpdateFailed_0 == null) {
          _UpdateFailed_0 = new UpdateFailed_0(this);
          RegisterUpdateFailed(_UpdateFailed_0);
        }
      }
    }
    remove {
      lock (_UpdateFailedEventLock) {
        _UpdateFailedEvent -= value;

        if (_UpdateFailedEvent == null) {
          UnregisterUpdateFailed(_UpdateFailed_0);
        _UpdateFailed_0 = null;
        }
      }
    }
  }

  /// <summary>
  /// Terminal event for a failed update. The string argument carries the occurred error message.
  /// </summary>
  internal virtual void TriggerUpdateFailedEvent(string arg0) {
    UpdateFailedEventHandler handler;
    lock (_UpdateFailedEventLock) {
      handler = _UpdateFailedEvent;
    }
    if (handler != null) {
      handler(this, arg0);
    }
  }


  /// <summary>
  /// Signature of UpdateStarted handlers. The sender is the observer that raised the event.
  /// </summary>
  public delegate void UpdateStartedEventHandler(object sender, FirmwareUpdateInformation arg0, uint arg1);

        private UpdateStarted_0 _UpdateStarted_0;

  /// <summary>
  /// Native-facing bridge. The native side invokes call, which forwards into the owning observer's
  /// managed event. It holds a strong reference to that observer.
  /// </summary>
  internal class UpdateStarted_0 : FirmwareUpdateProgressObserverUpdateStarted {
    private FirmwareUpdateProgressObserver _origin;
    internal UpdateStarted_0(FirmwareUpdateProgressObserver origin) {
      _origin = origin;
    }
    protected override void call(FirmwareUpdateInformation arg0, uint arg1) {
      _origin.TriggerUpdateStartedEvent(arg0, arg1);
    }
  };

  public delegate void UpdateStepStartedEventHandler(object sender, FirmwareUpdateStep arg0, uint arg1, string arg2);

        private UpdateStepStarted_0 _UpdateStepStarted_0;

  internal class UpdateStepStarted_0 : FirmwareUpdateProgressObserverUpdateStepStarted {
    private FirmwareUpdateProgressObserver _origin;
    internal UpdateStepStarted_0(FirmwareUpdateProgressObserver origin) {
      _origin = origin;
    }
    protected override void call(FirmwareUpdateStep arg0, uint arg1, string arg2) {
      _origin.TriggerUpdateStepStartedEvent(arg0, arg1, arg2);
    }
  };

  /// <summary>
  /// The double carries the progress value reported for the given step.
  /// </summary>
  public delegate void UpdateStepProgressChangedEventHandler(object sender, FirmwareUpdateStep arg0, double arg1);

        private UpdateStepProgressChanged_0 _UpdateStepProgressChanged_0;

  internal class UpdateStepProgressChanged_0 : FirmwareUpdateProgressObserverUpdateStepProgressChanged {
    private FirmwareUpdateProgressObserver _origin;
    internal UpdateStepProgressChanged_0(FirmwareUpdateProgressObserver origin) {
      _origin = origin;
    }
    protected override void call(FirmwareUpdateStep arg0, double arg1) {
      _origin.TriggerUpdateStepProgressChangedEvent(arg0, arg1);
    }
  };

  public delegate void UpdateStepFinishedEventHandler(object sender, FirmwareUpdateStep arg0);

        private UpdateStepFinished_0 _UpdateStepFinished_0;

  internal class UpdateStepFinished_0 : FirmwareUpdateProgressObserverUpdateStepFinished {
    private FirmwareUpdateProgressObserver _origin;
    internal UpdateStepFinished_0(FirmwareUpdateProgressObserver origin) {
      _origin = origin;
    }
    protected override void call(FirmwareUpdateStep arg0) {
      _origin.TriggerUpdateStepFinishedEvent(arg0);
    }
  };

  public delegate void UpdateFinishedEventHandler(object sender);

        private UpdateFinished_0 _UpdateFinished_0;

  internal class UpdateFinished_0 : FirmwareUpdateProgressObserverUpdateFinished {
    private FirmwareUpdateProgressObserver _origin;
    internal UpdateFinished_0(FirmwareUpdateProgressObserver origin) {
      _origin = origin;
    }
    protected override void call() {
      _origin.TriggerUpdateFinishedEvent();
    }
  };

  /// <summary>
  /// The string is the error message of the failed update.
  /// </summary>
  public delegate void UpdateFailedEventHandler(object sender, string arg0);

        private UpdateFailed_0 _UpdateFailed_0;

  internal class UpdateFailed_0 : FirmwareUpdateProgressObserverUpdateFailed {
    private FirmwareUpdateProgressObserver _origin;
    internal UpdateFailed_0(FirmwareUpdateProgressObserver origin) {
      _origin = origin;
    }
    protected override void call(string arg0) {
      _origin.TriggerUpdateFailedEvent(arg0);
    }
  };
}

}
}
