namespace peak
{
namespace core
{
using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Access the firmware update files from a device or a GUF file, start the firmware update and observe its process.
/// </summary>
public  class FirmwareUpdater : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native updater. cMemoryOwn decides whether this wrapper deletes it.
  /// </summary>
  internal  FirmwareUpdater(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(FirmwareUpdater obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native updater to the caller. It throws if this wrapper does not
  /// own it.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef swigRelease(FirmwareUpdater obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~FirmwareUpdater() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Idempotent. The native updater is deleted only when owned, and the handle is always zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_peak_core_FirmwareUpdater(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

/// <summary>
/// Construct a FirmwareUpdater.
/// </summary>
  public FirmwareUpdater() : this(vision_apiPINVOKE.new_peak_core_FirmwareUpdater(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Collects the FirmwareUpdateInformation of all the device which can be updated with the FirmwareUpdater and the given
/// GUF file.
/// </summary>
/// <param name="gufPath">File path of the GUF containing the firmware files.</param>
/// <returns>Find update information for all important parts in the GUF.</returns>
  public std.FirmwareUpdateInformationCollection CollectFirmwareUpdateInformation(string gufPath) {
    // The returned collection owns its native memory, so the caller is responsible for disposing
    // it.
    std.FirmwareUpdateInformationCollection ret = new std.FirmwareUpdateInformationCollection(vision_apiPINVOKE.peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_0(swigCPtr, gufPath), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Collects the FirmwareUpdateInformation of all the device which can be updated with the FirmwareUpdater and the given
/// GUF file.
/// </summary>
/// <param name="gufPath">File path of the GUF containing the firmware files.</param>
/// <param name="device">Packed peak library device.</param>
/// <returns>Find update information for all important parts in the GUF.</returns>
  public std.FirmwareUpdateInformationCollection CollectFirmwareUpdateInformation(string gufPath, DeviceDescriptor device) {
    std.FirmwareUpdateInformationCollection ret = new std.FirmwareUpdateInformationCollection(vision_apiPINVOKE.peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_1(swigCPtr, gufPath, DeviceDescriptor.getCPtr(device)), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The observer is passed only as a handle, and the updater does not take ownership of it.
  /// Subscribe handlers before calling, because each native callback is registered only when its
  /// first handler is added. Handlers added later miss earlier events.
  /// </summary>
  public void UpdateDevice(DeviceDescriptor device, FirmwareUpdateInformation updateInformation, FirmwareUpdateProgressObserver progressObserver, Timeout deviceResetDiscoveryTimeout) {
    vision_apiPINVOKE.peak_core_FirmwareUpdater_UpdateDevice__SWIG_0(swigCPtr, DeviceDescriptor.getCPtr(device), FirmwareUpdateInformation.getCPtr(updateInformation), FirmwareUpdateProgressObserver.getCPtr(progressObserver), Timeout.getCPtr(deviceResetDiscoveryTimeout));
    // Native failures surface here as managed exceptions once the native call returns.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateDevice(DeviceDescriptor device, FirmwareUpdateInformation updateInformation, FirmwareUpdateProgressObserver progressObserver) {
    vision_apiPINVOKE.peak_core_FirmwareUpdater_UpdateDevice__SWIG_1(swigCPtr, DeviceDescriptor.getCPtr(device), FirmwareUpdateInformation.getCPtr(updateInformation), FirmwareUpdateProgressObserver.getCPtr(progressObserver));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload without an observer. No managed progress or result events are raised for this call.
  /// </summary>
  public void UpdateDevice(DeviceDescriptor device, FirmwareUpdateInformation updateInformation) {
    vision_apiPINVOKE.peak_core_FirmwareUpdater_UpdateDevice__SWIG_2(swigCPtr, DeviceDescriptor.getCPtr(device), FirmwareUpdateInformation.getCPtr(updateInformation));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
}
