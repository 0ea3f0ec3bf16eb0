/*
 * Wraps a native enumeration node on top of Node and turns its entries into EnumerationEntryNode
 * wrappers. An entry can be selected by wrapper, by symbolic string or by numeric value. Lookups
 * and the current entry come back as owning wrappers, or as null when the native call returns a
 * zero pointer, and whole entry lists come back as owning collections. After every native call,
 * the pending-exception slot is checked and rethrown.
 */
namespace peak.core.nodes {
using global::System;
using global::System.Runtime.InteropServices;

public class EnumerationNode : Node {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal EnumerationNode(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_EnumerationNode_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(EnumerationNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_nodes_EnumerationNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The policy enum crosses to native code as its int value. A zero pointer becomes null rather
  /// than an empty wrapper, and a non-zero one is wrapped as owner, so each call yields a new
  /// wrapper to dispose.
  /// </summary>
  public peak.core.nodes.EnumerationEntryNode CurrentEntry(NodeCacheUsePolicy cacheUsePolicy) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_0(swigCPtr, (int)cacheUsePolicy);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as the policy overload, but through a native entry that takes no policy
  /// argument.
  /// </summary>
  public peak.core.nodes.EnumerationEntryNode CurrentEntry() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_1(swigCPtr);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null entry goes to native code as a zero handle through getCPtr. The entry wrapper keeps its
  /// own ownership; nothing is transferred.
  /// </summary>
  public void SetCurrentEntry(peak.core.nodes.EnumerationEntryNode entry) {
    vision_apiPINVOKE.peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_0(swigCPtr, peak.core.nodes.EnumerationEntryNode.getCPtr(entry));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Selection by string and by long use separate native overloads; each pairs with the HasEntry
  /// overload that takes the same key type.
  /// </summary>
  public void SetCurrentEntry(string symbolicValue) {
    vision_apiPINVOKE.peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_1(swigCPtr, symbolicValue);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCurrentEntry(long value) {
    vision_apiPINVOKE.peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_2(swigCPtr, value);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasEntry(string symbolicValue) {
    bool ret = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_HasEntry__SWIG_0(swigCPtr, symbolicValue);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasEntry(long value) {
    bool ret = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_HasEntry__SWIG_1(swigCPtr, value);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from TryFindEntry only in the native entry it calls. Both map a zero pointer to null
  /// and wrap any other pointer as owner.
  /// </summary>
  public peak.core.nodes.EnumerationEntryNode FindEntry(string symbolicValue) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_FindEntry__SWIG_0(swigCPtr, symbolicValue);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak.core.nodes.EnumerationEntryNode FindEntry(long value) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_FindEntry__SWIG_1(swigCPtr, value);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak.core.nodes.EnumerationEntryNode TryFindEntry(string symbolicValue) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_0(swigCPtr, symbolicValue);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak.core.nodes.EnumerationEntryNode TryFindEntry(long value) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_1(swigCPtr, value);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Entries and AvailableEntries call different native functions. Both return a new collection
  /// built as owner of the native result, so the caller disposes it.
  /// </summary>
  public std.EnumerationEntryNodeCollection Entries() {
    std.EnumerationEntryNodeCollection ret = new std.EnumerationEntryNodeCollection(vision_apiPINVOKE.peak_core_nodes_EnumerationNode_Entries(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.EnumerationEntryNodeCollection AvailableEntries() {
    std.EnumerationEntryNodeCollection ret = new std.EnumerationEntryNodeCollection(vision_apiPINVOKE.peak_core_nodes_EnumerationNode_AvailableEntries(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cached once at type initialisation from the native library.
  /// </summary>
  public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_EnumerationNode_NodeType_get();
}
}
