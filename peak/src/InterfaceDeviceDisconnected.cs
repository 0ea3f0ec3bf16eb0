/*
 * Turns native callbacks that carry a device descriptor pointer into calls on a managed override
 * of call, wrapping the pointer in a DeviceDescriptor. The constructor creates and owns the native
 * object, rethrows a pending native exception, and then connects a delegate that a field keeps
 * reachable. The stored pointer and ownership flag decide at dispose time whether the native
 * object is deleted, and swigRelease can hand that ownership to a caller instead.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class InterfaceDeviceDisconnected : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. The parameterless constructor sets
  /// it, and swigRelease and Dispose clear it.
  /// </summary>
  protected bool swigCMemOwn;
  public void Dispose(){
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  internal InterfaceDeviceDisconnected(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(InterfaceDeviceDisconnected obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: on an owning wrapper this returns the pointer, leaves the wrapper zeroed, and skips
  /// the native delete. On a non-owning wrapper it throws instead.
  /// </summary>
  public static HandleRef swigRelease(InterfaceDeviceDisconnected obj) {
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

  ~InterfaceDeviceDisconnected() {
    Dispose(false);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero pointer means the wrapper is already disposed or released, so nothing further
      // happens.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_InterfaceDeviceDisconnected(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public InterfaceDeviceDisconnected() : this(vision_apiPINVOKE.new_InterfaceDeviceDisconnected(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateInterfaceDeviceDisconnected_0(IntPtr arg0);

  private SwigDelegateInterfaceDeviceDisconnected_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // Without an override of call(DeviceDescriptor), no forwarding delegate exists and null is
    // registered.
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateInterfaceDeviceDisconnected_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.InterfaceDeviceDisconnected_director_connect(swigCPtr, swigDelegate0);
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(InterfaceDeviceDisconnected)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall(IntPtr arg0) {
    // A zero pointer is delivered as null; any other pointer is wrapped in a new DeviceDescriptor
    // on every call.
    call((arg0 == IntPtr.Zero) ? null : new peak.core.DeviceDescriptor(arg0, true));
  }

  protected abstract void call(peak.core.DeviceDescriptor arg0);

  /// <summary>
  /// The overriding call must take exactly one DeviceDescriptor for the delegate to be connected.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[]{ typeof(peak.core.DeviceDescriptor) };
}
