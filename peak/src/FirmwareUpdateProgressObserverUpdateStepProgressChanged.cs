/*
 * Lets managed code receive native step-progress callbacks: a subclass overrides call, and the
 * parameterless constructor creates the native object, checks for a pending native exception, then
 * connects a delegate that forwards each native invocation to that override. Dispose, the
 * finalizer and swigRelease share the native pointer and the ownership flag. The native side is
 * asked to delete its object only while this wrapper owns it. The delegate is held in a field so
 * it is not collected while this wrapper lives.
 */
using System;
using System.Runtime.InteropServices;

internal abstract class FirmwareUpdateProgressObserverUpdateStepProgressChanged : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the delete call and by swigRelease, so the native object is deleted at most
  /// once and never after ownership has been handed away.
  /// </summary>
  protected bool swigCMemOwn;
  public void Dispose(){
    Dispose(true);
    // After an explicit dispose there is nothing left for the finalizer to free, so it is skipped.
    System.GC.SuppressFinalize(this);
  }
  internal FirmwareUpdateProgressObserverUpdateStepProgressChanged(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FirmwareUpdateProgressObserverUpdateStepProgressChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(FirmwareUpdateProgressObserverUpdateStepProgressChanged obj) {
    if (obj != null) {
      // The pointer is read before Dispose zeroes it. Ownership is cleared first so Dispose skips
      // the delete, and the still-live pointer is returned to the new owner.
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

  ~FirmwareUpdateProgressObserverUpdateStepProgressChanged() {
    Dispose(false);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero check mean a second or concurrent Dispose finds a zero pointer and
    // does nothing. The pointer is zeroed even when it was not owned.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vision_apiPINVOKE.delete_FirmwareUpdateProgressObserverUpdateStepProgressChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FirmwareUpdateProgressObserverUpdateStepProgressChanged() : this(vision_apiPINVOKE.new_FirmwareUpdateProgressObserverUpdateStepProgressChanged(), true) {
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateFirmwareUpdateProgressObserverUpdateStepProgressChanged_0(int arg0, double arg1);

  private SwigDelegateFirmwareUpdateProgressObserverUpdateStepProgressChanged_0 swigDelegate0;

  private void SwigDirectorConnect() {
    // The delegate is created only when a subclass overrides call with exactly these parameter
    // types; otherwise connect receives null.
    if (SwigDerivedClassHasMethod("call", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFirmwareUpdateProgressObserverUpdateStepProgressChanged_0(SwigDirectorMethodcall);
    vision_apiPINVOKE.FirmwareUpdateProgressObserverUpdateStepProgressChanged_director_connect(swigCPtr, swigDelegate0);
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(FirmwareUpdateProgressObserverUpdateStepProgressChanged)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcall(int arg0, double arg1) {
    // The step arrives from native code as an int, and the enum cast does not check that it names
    // a defined FirmwareUpdateStep.
    call((peak.core.FirmwareUpdateStep)arg0, arg1);
  }

  protected abstract void call(peak.core.FirmwareUpdateStep arg0, double arg1);

  private static System.Type[] swigMethodTypes0 = new System.Type[]{ typeof(peak.core.FirmwareUpdateStep), typeof(double) };
}
