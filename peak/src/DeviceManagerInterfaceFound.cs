/*
 * Wraps a native interface-found callback so a managed subclass can receive each found Interface
 * through call. Creation allocates an owned native object and rethrows any pending native
 * exception. It then connects the callback delegate if reflection finds an override of
 * call(Interface). Disposal deletes the native object once, and swigRelease can pass that duty to
 * another owner instead.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base for a handler told when the device manager finds an interface. Override call to receive it.
/// </summary>
internal abstract class DeviceManagerInterfaceFound : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public void Dispose(){
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  internal DeviceManagerInterfaceFound(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle rather than an exception.
  /// </summary>
  public static HandleRef getCPtr(DeviceManagerInterfaceFound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(DeviceManagerInterfaceFound obj) {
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

  ~DeviceManagerInterfaceFound() {
    Dispose(false);
  }

  /// <summary>
  /// When swigCMemOwn is false, as after swigRelease, only the handle is cleared and
  /// delete_DeviceManagerInterfaceFound is not called.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_DeviceManagerInterfaceFound(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the internal constructor first, so swigCPtr and swigCMemOwn are set before the
  /// exception check and SwigDirectorConnect run.
  /// </summary>
  public DeviceManagerInterfaceFound() : this(vision_apiPINVOKE.new_DeviceManagerInterfaceFound(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateDeviceManagerInterfaceFound_0(IntPtr arg0);

  private SwigDelegateDeviceManagerInterfaceFound_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDeviceManagerInterfaceFound_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.DeviceManagerInterfaceFound_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // Uses the runtime type, so an override declared at any subclass level is seen.
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      // Methods with a null DeclaringType are skipped here, before IsSubclassOf is called on that
      // type below.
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(DeviceManagerInterfaceFound)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall(IntPtr arg0) {
    // A zero pointer becomes null, so an override must handle a null interface.
    call((arg0 == IntPtr.Zero) ? null : new peak.core.Interface(arg0, true));
  }

  protected abstract void call(peak.core.Interface arg0);

  /// <summary>
  /// Must list the exact parameter type of call. A call taking a base or derived type of Interface
  /// would fail the equality test.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[]{ typeof(peak.core.Interface) };
}
