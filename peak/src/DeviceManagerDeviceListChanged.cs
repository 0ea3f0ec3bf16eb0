/*
 * Gives managed code a parameterless native callback for device-list changes. A subclass overrides
 * call. The public constructor creates and owns the native object, checks for a pending native
 * exception, and then gives native code a delegate to SwigDirectorMethodcall when the override is
 * found. Ownership of the native object can move out through swigRelease; after that this wrapper
 * holds a zero handle and deletes nothing.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base for a handler told when the device manager's device list changes. Override call to be told.
/// </summary>
internal abstract class DeviceManagerDeviceListChanged : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public void Dispose(){
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  internal DeviceManagerDeviceListChanged(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DeviceManagerDeviceListChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(DeviceManagerDeviceListChanged obj) {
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

  ~DeviceManagerDeviceListChanged() {
    Dispose(false);
  }

  /// <summary>
  /// Only the owned case calls delete_DeviceManagerDeviceListChanged. A pointer that is not owned
  /// is just dropped by zeroing the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_DeviceManagerDeviceListChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passing true marks the newly created native object as owned, so Dispose or the finalizer
  /// deletes it later.
  /// </summary>
  public DeviceManagerDeviceListChanged() : this(vision_apiPINVOKE.new_DeviceManagerDeviceListChanged(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateDeviceManagerDeviceListChanged_0();

  private SwigDelegateDeviceManagerDeviceListChanged_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // Registration depends on reflection, so the override must keep the name call and take no
    // parameters to be found.
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDeviceManagerDeviceListChanged_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.DeviceManagerDeviceListChanged_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(DeviceManagerDeviceListChanged)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall() {
    // Nothing to convert: the callback carries no arguments.
    call();
  }

  protected abstract void call();

  /// <summary>
  /// An empty array makes the parameter-count check accept only methods with no parameters, and the
  /// type loop then has nothing to compare.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[]{ };
}
