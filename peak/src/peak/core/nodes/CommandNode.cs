/*
 * Wraps a native command node on top of Node and forwards Execute, IsDone and the two
 * WaitUntilDone forms to native calls. Each call rethrows any exception the native side leaves
 * pending.
 */
namespace peak.core.nodes {
using global::System;
using global::System.Runtime.InteropServices;

public class CommandNode : Node {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal CommandNode(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_CommandNode_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CommandNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_nodes_CommandNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool IsDone() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_CommandNode_IsDone(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Execute() {
    vision_apiPINVOKE.peak_core_nodes_CommandNode_Execute(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null timeout reaches native code as a zero handle through getCPtr. A ulong argument converts
  /// implicitly, so WaitUntilDone(1000) creates an owning Timeout whose native object is deleted
  /// only when that temporary is disposed or finalized.
  /// </summary>
  public void WaitUntilDone(Timeout waitTimeout_ms) {
    vision_apiPINVOKE.peak_core_nodes_CommandNode_WaitUntilDone__SWIG_0(swigCPtr, peak.core.Timeout.getCPtr(waitTimeout_ms));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls a separate native entry that takes no timeout argument at all.
  /// </summary>
  public void WaitUntilDone() {
    vision_apiPINVOKE.peak_core_nodes_CommandNode_WaitUntilDone__SWIG_1(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native library at type initialisation.
  /// </summary>
  public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_CommandNode_NodeType_get();
}
}
