/*
 * Lets managed code receive a native callback by subclassing and overriding call. The constructor
 * creates the native object and, if reflection finds such an override, registers a delegate
 * through which native code calls back with a pointer that reaches call as an InterfaceDescriptor.
 * Native memory is deleted by Dispose or the finalizer only while the wrapper owns it, and
 * swigRelease hands the pointer to another owner by clearing ownership before disposing.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class SystemInterfaceFound : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; cleared before deletion and on release
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal SystemInterfaceFound(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SystemInterfaceFound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SystemInterfaceFound obj) {
    if (obj != null) {
      // A wrapper that does not own its pointer cannot give ownership away, so this throws instead
      // of returning the handle.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing ownership first means Dispose only zeroes the handle, leaving the returned
      // pointer alive for the new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SystemInterfaceFound() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps a Dispose call and the finalizer from both deleting; zeroing the handle
    // afterwards makes every later call do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_SystemInterfaceFound(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SystemInterfaceFound() : this(vision_apiPINVOKE.new_SystemInterfaceFound(), true) {
    // The native constructor reports failure as a pending exception, rethrown here before any
    // callback is connected.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Without an override the delegate field stays null and null is registered, so native code
    // gets no managed callback.
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSystemInterfaceFound_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.SystemInterfaceFound_director_connect(swigCPtr, swigDelegate0);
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
      // Example: a subclass overriding call(InterfaceDescriptor) has that subclass as
      // DeclaringType while the base definition is declared here, so it matches; the abstract
      // declaration itself does not.
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(SystemInterfaceFound)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall(IntPtr arg0) {
    // A zero pointer reaches call as null; any other is wrapped in a new InterfaceDescriptor
    // first.
    call((arg0 == IntPtr.Zero) ? null : new peak.core.InterfaceDescriptor(arg0, true));
  }

  public delegate void SwigDelegateSystemInterfaceFound_0(IntPtr arg0);

  /// <summary>
  /// Keeping the delegate in a field holds it reachable by the garbage collector while native code
  /// keeps a pointer to it.
  /// </summary>
  private SwigDelegateSystemInterfaceFound_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(peak.core.InterfaceDescriptor) };

  protected abstract void call(peak.core.InterfaceDescriptor arg0);
}
