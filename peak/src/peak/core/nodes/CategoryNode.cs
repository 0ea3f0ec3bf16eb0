/*
 * Wraps a native category node on top of Node, with the same two-pointer ownership as the other
 * node wrappers, and returns its child nodes as a collection.
 */
namespace peak.core.nodes {
using global::System;
using global::System.Runtime.InteropServices;

public class CategoryNode : Node {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal CategoryNode(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_CategoryNode_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CategoryNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_nodes_CategoryNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public std.NodeCollection SubNodes() {
    // The collection is constructed as owner of the native result, so each call yields a new
    // object whose disposal falls to the caller.
    std.NodeCollection ret = new std.NodeCollection(vision_apiPINVOKE.peak_core_nodes_CategoryNode_SubNodes(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library at type initialisation.
  /// </summary>
  public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_CategoryNode_NodeType_get();
}
}
