/*
 * Bridges native callbacks that carry a firmware update step, a uint and a string to a managed
 * override of call. Construction creates and owns a native object and rethrows any pending native
 * exception. Only then does it register a forwarding delegate, which a field keeps reachable for
 * the wrapper's lifetime. Dispose, the finalizer and swigRelease share the pointer and ownership
 * flag, and the native delete runs only while that flag is set.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class FirmwareUpdateProgressObserverUpdateStepStarted : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public void Dispose(){
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  /// <summary>
  /// Wraps a pointer obtained elsewhere. When cMemoryOwn is false, Dispose only forgets the pointer
  /// and never deletes it.
  /// </summary>
  internal FirmwareUpdateProgressObserverUpdateStepStarted(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FirmwareUpdateProgressObserverUpdateStepStarted obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Null gives a zero handle. A wrapper that does not own its object throws, because there is no
  /// ownership to hand over.
  /// </summary>
  public static HandleRef swigRelease(FirmwareUpdateProgressObserverUpdateStepStarted obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~FirmwareUpdateProgressObserverUpdateStepStarted() {
    Dispose(false);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_FirmwareUpdateProgressObserverUpdateStepStarted(swigCPtr);
        }
        // Zeroing the pointer marks the wrapper as disposed, so getCPtr afterwards returns a zero
        // handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FirmwareUpdateProgressObserverUpdateStepStarted() : this(vision_apiPINVOKE.new_FirmwareUpdateProgressObserverUpdateStepStarted(), true) {
    // The pending exception is rethrown before any delegate is connected, so a failed construction
    // never registers a callback.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateFirmwareUpdateProgressObserverUpdateStepStarted_0(int arg0, uint arg1, string arg2);

  private SwigDelegateFirmwareUpdateProgressObserverUpdateStepStarted_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFirmwareUpdateProgressObserverUpdateStepStarted_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.FirmwareUpdateProgressObserverUpdateStepStarted_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // Looks for a method with the given name and exact parameter types among public and non-public
    // instance members. It then requires the method to be virtual, declared in a subclass, and an
    // override whose base definition sits in another type. The abstract call declared here
    // therefore never matches on its own.
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(FirmwareUpdateProgressObserverUpdateStepStarted)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall(int arg0, uint arg1, string arg2) {
    // arg1 and arg2 pass through unchanged; arg0 is cast from int without a range check.
    call((peak.core.FirmwareUpdateStep)arg0, arg1, arg2);
  }

  protected abstract void call(peak.core.FirmwareUpdateStep arg0, uint arg1, string arg2);

  private static System.Type[] swigMethodTypes0 = new System.Type[]{ typeof(peak.core.FirmwareUpdateStep), typeof(uint), typeof(string) };
}
