/*
 * Wraps a native version record with major, minor and subminor numbers and a native string form.
 * Ownership and disposal follow the handle-plus-flag pattern: an owning wrapper deletes its native
 * record once through Dispose or the finalizer, and swigRelease gives the record to a new owner.
 */
namespace peak {
namespace ipl {
using System;
using System.Runtime.InteropServices;

public class Version_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Version_t(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Version_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the handle for a new owner and leaves obj disposed. Throws when obj does not own its
  /// record.
  /// </summary>
  public static HandleRef swigRelease(Version_t obj) {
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

  ~Version_t() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, deletes an owned record once and zeroes the handle in every case.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Version_t(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each number is read from or written to the native record on every access, and nothing is held
  /// in managed fields.
  /// </summary>
  public uint major {
    set {
      libimgPINVOKE.peak_ipl_Version_t_major_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libimgPINVOKE.peak_ipl_Version_t_major_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint minor {
    set {
      libimgPINVOKE.peak_ipl_Version_t_minor_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libimgPINVOKE.peak_ipl_Version_t_minor_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint subminor {
    set {
      libimgPINVOKE.peak_ipl_Version_t_subminor_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = libimgPINVOKE.peak_ipl_Version_t_subminor_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The string is produced by a native call on each invocation.
  /// </summary>
  public override string ToString() {
    string ret = libimgPINVOKE.peak_ipl_Version_t_ToString(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates and owns a new native record, whose initial numbers come from the native constructor.
  /// </summary>
  public Version_t() : this(libimgPINVOKE.new_peak_ipl_Version_t(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
}
