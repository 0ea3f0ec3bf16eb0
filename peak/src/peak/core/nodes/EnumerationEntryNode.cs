/*
 * Wraps a single native enumeration entry on top of Node and reads its flag, its two string forms
 * and its two numeric forms, each through its own native call. EnumerationNode creates these
 * wrappers with ownership set for every non-zero pointer it gets back.
 */
namespace peak.core.nodes {
using global::System;
using global::System.Runtime.InteropServices;

public class EnumerationEntryNode : Node {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base Node receives the pointer after the native upcast and always owns it; cMemoryOwn
  /// governs only the pointer kept here.
  /// </summary>
  internal EnumerationEntryNode(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_EnumerationEntryNode_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(EnumerationEntryNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_nodes_EnumerationEntryNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool IsSelfClearing() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_EnumerationEntryNode_IsSelfClearing(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SymbolicValue and StringValue call distinct native entries that both return a string.
  /// </summary>
  public string SymbolicValue() {
    string ret = vision_apiPINVOKE.peak_core_nodes_EnumerationEntryNode_SymbolicValue(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string StringValue() {
    string ret = vision_apiPINVOKE.peak_core_nodes_EnumerationEntryNode_StringValue(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value and NumericValue call distinct native entries; both return long, and nothing here
  /// relates one to the other.
  /// </summary>
  public long Value() {
    long ret = vision_apiPINVOKE.peak_core_nodes_EnumerationEntryNode_Value(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long NumericValue() {
    long ret = vision_apiPINVOKE.peak_core_nodes_EnumerationEntryNode_NumericValue(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_EnumerationEntryNode_NodeType_get();
}
}
