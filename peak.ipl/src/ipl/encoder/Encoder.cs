/*
 * Minimal owning wrapper around a native encoder that the public constructor creates and marks
 * owned. Its only operations are pointer access, ownership transfer and disposal. It does not
 * derive from IEncoder, so it has no option or type calls.
 */
namespace peak.ipl.encoder {

using System;
using System.Runtime.InteropServices;

public class Encoder : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Encoder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Encoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before Dispose, so the native object survives and its pointer is returned. It
  /// throws if ownership was not held.
  /// </summary>
  public static HandleRef swigRelease(Encoder obj) {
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

  ~Encoder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the native delete runs only while owned. A zeroed handle makes repeated calls
  /// no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_encoder_Encoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Encoder() : this(libimgPINVOKE.new_peak_ipl_encoder_Encoder(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
