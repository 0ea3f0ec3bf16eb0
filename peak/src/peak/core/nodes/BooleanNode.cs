/*
 * Wraps a native boolean node on top of Node. The base gets an upcast pointer that it always owns,
 * while this class keeps the original pointer with its own ownership flag. Reads and writes go
 * straight to native calls and rethrow any exception the native side left pending.
 */
namespace peak.core.nodes {
using global::System;
using global::System.Runtime.InteropServices;

public class BooleanNode : Node {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal BooleanNode(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_BooleanNode_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(BooleanNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases this class's pointer first and then lets Node release its own, both inside one lock.
  /// A second call finds a zero handle and skips the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_nodes_BooleanNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool Value(NodeCacheUsePolicy cacheUsePolicy) {
    // The policy enum crosses to native code as its int value; the overload below calls a native
    // entry that takes no policy.
    bool ret = vision_apiPINVOKE.peak_core_nodes_BooleanNode_Value__SWIG_0(swigCPtr, (int)cacheUsePolicy);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Value() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_BooleanNode_Value__SWIG_1(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValue(bool value) {
    vision_apiPINVOKE.peak_core_nodes_BooleanNode_SetValue(swigCPtr, value);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native library when the type is initialised and cast to NodeType.
  /// </summary>
  public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_BooleanNode_NodeType_get();
}
}
