/*
 * Minimal owning wrapper around a native container. The public constructor creates one and marks
 * it owned. Its only operations are handing out the pointer, transferring ownership and disposal.
 * It does not derive from IContainer, so it has no option or type calls.
 */
namespace peak.ipl.container {

using System;
using System.Runtime.InteropServices;

public class Container : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Container(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Container obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before Dispose, so the native object survives and its pointer is returned. It
  /// throws if ownership was not held.
  /// </summary>
  public static HandleRef swigRelease(Container obj) {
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

  ~Container() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the native delete runs only while owned. Later calls find a zero handle and do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_container_Container(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Container() : this(libimgPINVOKE.new_peak_ipl_container_Container(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
