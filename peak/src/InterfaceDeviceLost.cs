/*
 * Connects a native callback that passes a single string to a subclass's override of call. The
 * constructor allocates and owns a native object, rethrows a pending native exception, and then
 * registers a forwarding delegate, which a field keeps reachable. Dispose, the finalizer and
 * swigRelease share the pointer and ownership flag. The native object is deleted at most once, and
 * only by an owning wrapper.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class InterfaceDeviceLost : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public void Dispose(){
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  /// <summary>
  /// Wraps an existing pointer. Ownership is taken only when cMemoryOwn is true.
  /// </summary>
  internal InterfaceDeviceLost(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(InterfaceDeviceLost obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the flag before Dispose leaves the native object alive for whoever receives the
  /// returned pointer.
  /// </summary>
  public static HandleRef swigRelease(InterfaceDeviceLost obj) {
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

  ~InterfaceDeviceLost() {
    Dispose(false);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The pointer is reset whether or not it was owned, so the wrapper is unusable afterwards
      // either way.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_InterfaceDeviceLost(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public InterfaceDeviceLost() : this(vision_apiPINVOKE.new_InterfaceDeviceLost(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateInterfaceDeviceLost_0(string arg0);

  private SwigDelegateInterfaceDeviceLost_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // The delegate field stays null unless call(string) is overridden in a subclass.
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateInterfaceDeviceLost_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.InterfaceDeviceLost_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // Scans the runtime type, not this base type, so overrides from any subclass are found.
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(InterfaceDeviceLost)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall(string arg0) {
    // The string reaches the override unchanged, with no conversion or null check here.
    call(arg0);
  }

  protected abstract void call(string arg0);

  /// <summary>
  /// A single string parameter, matching the abstract call below.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[]{ typeof(string) };
}
