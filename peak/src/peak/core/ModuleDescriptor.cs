/*
 * Base wrapper for a native module descriptor pointer that reports its ID and, when it owns the
 * pointer, releases it on dispose or finalization. InterfaceDescriptor builds on it with an upcast
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.core {

public class ModuleDescriptor : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ModuleDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ModuleDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ModuleDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// InterfaceDescriptor overrides this and calls it after freeing its own pointer. Clearing the
  /// ownership flag before deletion keeps the delete from running twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {

      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          vision_apiPINVOKE.delete_peak_core_ModuleDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

    }
  }

  public string ID() {
    string ret = vision_apiPINVOKE.peak_core_ModuleDescriptor_ID(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
