/*
 * Wraps a native reconnect-information object in an IDisposable handle and exposes its three
 * status flags and its error flags through forwarding calls. Each wrapper holds a HandleRef and an
 * ownership flag. Only an owning wrapper deletes the native object, either in Dispose or in the
 * finalizer, and swigRelease hands that ownership over to native code. Every native call is
 * followed by a check for a pending exception, so a native error is thrown as a managed exception
 * after the call returns.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class DeviceReconnectInformation : IDisposable {
  /// <summary>
  /// Ties the native pointer to this wrapper so the wrapper cannot be collected while a native call
  /// is using the pointer; it is set to zero once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal DeviceReconnectInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DeviceReconnectInformation obj) {
    // A null wrapper maps to a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared first, so the Dispose below only zeroes
  /// this wrapper's handle and does not delete. The saved handle is then returned. A non-owning
  /// wrapper throws, since it has nothing to hand over.
  /// </summary>
  public static HandleRef swigRelease(DeviceReconnectInformation obj) {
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

  ~DeviceReconnectInformation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises Dispose calls. After the first call the handle is zero, so later calls,
    // including the finalizer's, do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_peak_core_DeviceReconnectInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each public constructor asks native code for a new object and marks it owned. The copy
  /// constructor copies from arg0, and a null arg0 is passed as a zero handle.
  /// </summary>
  public DeviceReconnectInformation() : this(vision_apiPINVOKE.new_peak_core_DeviceReconnectInformation__SWIG_0(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceReconnectInformation(SWIGTYPE_p_PEAK_DEVICE_RECONNECT_INFORMATION cStruct) : this(vision_apiPINVOKE.new_peak_core_DeviceReconnectInformation__SWIG_1(SWIGTYPE_p_PEAK_DEVICE_RECONNECT_INFORMATION.getCPtr(cStruct)), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceReconnectInformation(DeviceReconnectInformation arg0) : this(vision_apiPINVOKE.new_peak_core_DeviceReconnectInformation__SWIG_2(DeviceReconnectInformation.getCPtr(arg0)), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSuccessful() {
    bool ret = vision_apiPINVOKE.peak_core_DeviceReconnectInformation_IsSuccessful(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsRemoteDeviceAcquisitionRunning() {
    bool ret = vision_apiPINVOKE.peak_core_DeviceReconnectInformation_IsRemoteDeviceAcquisitionRunning(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsRemoteDeviceConfigurationRestored() {
    bool ret = vision_apiPINVOKE.peak_core_DeviceReconnectInformation_IsRemoteDeviceConfigurationRestored(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS GetErrorFlags() {
    // The error flags wrap a new native value that the caller owns and should dispose.
    SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS ret = new SWIGTYPE_p_PEAK_DEVICE_RECONNECT_ERROR_FLAGS(vision_apiPINVOKE.peak_core_DeviceReconnectInformation_GetErrorFlags(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
