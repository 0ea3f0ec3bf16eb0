/*
 * Lets managed code receive a native callback whose single argument is a string. The constructor
 * creates the native object, checks by reflection whether a subclass overrides call, and if so
 * registers a delegate that native code invokes. Native memory is deleted by Dispose or the
 * finalizer only while this wrapper owns it, and swigRelease transfers that ownership by clearing
 * the flag before disposing.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class SystemInterfaceLost : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; cleared before deleting
  /// or releasing so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal SystemInterfaceLost(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SystemInterfaceLost obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SystemInterfaceLost obj) {
    if (obj != null) {
      // Only an owning wrapper can release; otherwise this throws rather than return a pointer it
      // may not hand over.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // With ownership cleared, Dispose just zeroes the handle, so the returned pointer stays
      // valid.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SystemInterfaceLost() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking stops Dispose and the finalizer from deleting twice; after the handle is zeroed
    // further calls are no-ops.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_SystemInterfaceLost(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SystemInterfaceLost() : this(vision_apiPINVOKE.new_SystemInterfaceLost(), true) {
    // A failure in the native constructor surfaces as a pending exception and is thrown before
    // connecting callbacks.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // If no subclass overrides call, null is registered in place of a delegate.
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSystemInterfaceLost_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.SystemInterfaceLost_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameterInfos = methodInfo.GetParameters();
      if (parameterInfos.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameterInfos.Length && parametersMatch; i++)
        parametersMatch = parameterInfos[i].ParameterType == methodTypes[i];
      // Matches only a virtual call(string) declared in a subclass whose base definition lies
      // elsewhere, meaning a real override.
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(SystemInterfaceLost)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  /// <summary>
  /// The argument arrives already marshaled to a managed string and goes to call unchanged.
  /// </summary>
  private void SwigDirectorMethodcall(string arg0) {
    call(arg0);
  }

  public delegate void SwigDelegateSystemInterfaceLost_0(string arg0);

  /// <summary>
  /// Held in a field so the delegate stays reachable while native code can still invoke it.
  /// </summary>
  private SwigDelegateSystemInterfaceLost_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(string) };

  protected abstract void call(string arg0);
}
