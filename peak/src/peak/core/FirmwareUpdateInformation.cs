/*
 * Exposes a native firmware-update record as read-only queries that return strings, booleans and
 * enum values. Instances come only from the internal constructor. There is no public constructor
 * and no swigRelease, so ownership cannot be handed back to native code. An owned record is
 * deleted on Dispose or finalization, and each query rethrows any exception native code left
 * pending.
 */
namespace peak.core {
using global::System;
using global::System.Runtime.InteropServices;

public class FirmwareUpdateInformation : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Private, unlike the protected flag on the other wrappers here, so subclasses cannot change
  /// ownership. It is cleared before the native delete so the delete runs once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal FirmwareUpdateInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FirmwareUpdateInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FirmwareUpdateInformation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The handle is zeroed even for a non-owning wrapper, so a query made after Dispose passes a
    // null pointer to native code.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          vision_apiPINVOKE.delete_peak_core_FirmwareUpdateInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool IsValid() {
    // IsValid is a separate native query, and the string accessors below do not check it before
    // reading.
    bool ret = vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_IsValid(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string FileName() {
    // The native-call layer marshals each string back, and each call reads the value from native
    // code again.
    string ret = vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_FileName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Description() {
    string ret = vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_Description(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Version() {
    string ret = vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_Version(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string VersionExtractionPattern() {
    string ret = vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_VersionExtractionPattern(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FirmwareUpdateVersionStyle VersionStyle() {
    // This enum result, like the persistence queries below, is a native integer cast without a
    // range check.
    FirmwareUpdateVersionStyle ret = (FirmwareUpdateVersionStyle)vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_VersionStyle(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ReleaseNotes() {
    string ret = vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_ReleaseNotes(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ReleaseNotesURL() {
    string ret = vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_ReleaseNotesURL(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FirmwareUpdatePersistence UserSetPersistence() {
    // User sets and sequencer sets are queried separately but share the FirmwareUpdatePersistence
    // type.
    FirmwareUpdatePersistence ret = (FirmwareUpdatePersistence)vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_UserSetPersistence(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FirmwareUpdatePersistence SequencerSetPersistence() {
    FirmwareUpdatePersistence ret = (FirmwareUpdatePersistence)vision_apiPINVOKE.peak_core_FirmwareUpdateInformation_SequencerSetPersistence(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
