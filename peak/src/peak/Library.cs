/*
 * Static entry points that bring the native library up and down and report its version. Close
 * first clears the cached DeviceManager and then closes the native side, so Instance() fetches a
 * fresh manager after the library is initialized again. Each call rethrows any exception the
 * native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace peak {

public class Library : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Library(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Library obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Library obj) {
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

  ~Library() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Same rule as in DeviceManager: owning wrappers throw here, and non-owning ones only
          // forget their pointer.
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void Initialize() {
    vision_apiPINVOKE.peak_Library_Initialize();
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Clears the cached manager before the native close, so no later Instance() call returns the
  /// cached wrapper's pointer.
  /// </summary>
  public static void Close() {
    peak.DeviceManager.ClearDeviceManagerInstance();
    vision_apiPINVOKE.peak_Library_Close();
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new Version wrapper that owns the native value.
  /// </summary>
  public static peak.core.Version Version() {
    peak.core.Version ret = new peak.core.Version(vision_apiPINVOKE.peak_Library_Version(), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
