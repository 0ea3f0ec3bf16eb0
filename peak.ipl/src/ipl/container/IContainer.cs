/*
 * Base wrapper for native containers that gives option access and the container type. Options are
 * read, written and range-queried through raw IntPtr buffers plus a count. The caller must
 * therefore supply memory laid out as native code expects for the given ContainerOption, because
 * the wrapper does no marshalling or size checks. Subclasses such as AVIContainer hold an upcast
 * pointer here.
 */
namespace peak.ipl.container {

using System;
using System.Runtime.InteropServices;

public class IContainer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Private and kept apart from a subclass's own ownership flag, so each level deletes only its
  /// own pointer.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IContainer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IContainer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the native delete runs only while owned, and the handle is then zeroed. This
  /// class has no swigRelease, so ownership ends only here.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libimgPINVOKE.delete_peak_ipl_container_IContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The option goes across as its int value, and value and count are passed untouched. The uint
  /// result is returned as native code gives it.
  /// </summary>
  public uint GetOption(ContainerOption option, IntPtr value, uint count) {
    uint ret = libimgPINVOKE.peak_ipl_container_IContainer_GetOption(swigCPtr, (int)option, value, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOption(ContainerOption option, IntPtr value, uint count) {
    libimgPINVOKE.peak_ipl_container_IContainer_SetOption(swigCPtr, (int)option, value, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// min, max and inc are caller-supplied pointers that native code fills.
  /// </summary>
  public void OptionRange(ContainerOption option, IntPtr min, IntPtr max, IntPtr inc) {
    libimgPINVOKE.peak_ipl_container_IContainer_OptionRange(swigCPtr, (int)option, min, max, inc);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ContainerType Type() {
    ContainerType ret = (ContainerType)libimgPINVOKE.peak_ipl_container_IContainer_Type(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
