/*
 * Routes native callbacks that pass a node pointer to a subclass's override of call, wrapping the
 * pointer in a Node or passing null for zero. The constructor allocates and owns a native object,
 * rethrows any pending native exception, and only then connects a forwarding delegate held in a
 * field. Disposal deletes the native object once, and only while it is owned. swigRelease hands
 * the pointer and ownership to the caller instead.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class NodeChanged : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the parameterless constructor; cleared before the native delete and by swigRelease.
  /// </summary>
  protected bool swigCMemOwn;
  public void Dispose(){
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  internal NodeChanged(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NodeChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns a zero handle for null, and throws when the wrapper has no ownership to give.
  /// </summary>
  public static HandleRef swigRelease(NodeChanged obj) {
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

  ~NodeChanged() {
    Dispose(false);
  }

  protected virtual void Dispose(bool disposing) {
    // The instance lock and the zero check allow at most one native delete per object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_NodeChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public NodeChanged() : this(vision_apiPINVOKE.new_NodeChanged(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateNodeChanged_0(IntPtr arg0);

  private SwigDelegateNodeChanged_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // If no subclass overrides call(Node), no delegate is built and connect receives null.
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateNodeChanged_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.NodeChanged_director_connect(swigCPtr, swigDelegate0);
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(NodeChanged)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall(IntPtr arg0) {
    // A new Node is created on each invocation for a nonzero pointer.
    call((arg0 == IntPtr.Zero) ? null : new peak.core.nodes.Node(arg0, true));
  }

  protected abstract void call(peak.core.nodes.Node arg0);

  /// <summary>
  /// The exact parameter types the override of call must have to be detected.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[]{ typeof(peak.core.nodes.Node) };
}
