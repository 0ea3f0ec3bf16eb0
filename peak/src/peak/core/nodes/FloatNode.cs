/*
 * Wraps a native floating-point node on top of Node and exposes its limits, increment, valid
 * values, display hints, unit and value. Each is read through one native call followed by a
 * pending-exception check. Integer results for increment type, representation and display notation
 * are cast straight to their enums, and the list of valid values comes back as an owning
 * collection.
 */
namespace peak.core.nodes {
using global::System;
using global::System.Runtime.InteropServices;

public class FloatNode : Node {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base Node always owns the upcast pointer; cMemoryOwn only decides whether this class
  /// deletes the pointer it keeps itself.
  /// </summary>
  internal FloatNode(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_FloatNode_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FloatNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes this class's pointer under the lock before handing over to Node's Dispose. If it is
  /// called twice, or from both Dispose and the finalizer, nothing is deleted the second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_nodes_FloatNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double Minimum() {
    double ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_Minimum(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Maximum() {
    double ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_Maximum(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Increment() {
    double ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_Increment(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public NodeIncrementType IncrementType() {
    // The enum cast does not check the value, so an integer the enum lacks still converts without
    // error and reaches the caller.
    NodeIncrementType ret = (NodeIncrementType)vision_apiPINVOKE.peak_core_nodes_FloatNode_IncrementType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.DoubleCollection ValidValues() {
    // Returns a fresh owning DoubleCollection on each call; disposing it is the caller's task.
    std.DoubleCollection ret = new std.DoubleCollection(vision_apiPINVOKE.peak_core_nodes_FloatNode_ValidValues(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public NodeRepresentation Representation() {
    NodeRepresentation ret = (NodeRepresentation)vision_apiPINVOKE.peak_core_nodes_FloatNode_Representation(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Unit() {
    string ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_Unit(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public NodeDisplayNotation DisplayNotation() {
    NodeDisplayNotation ret = (NodeDisplayNotation)vision_apiPINVOKE.peak_core_nodes_FloatNode_DisplayNotation(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long DisplayPrecision() {
    // Returned as a long straight from the native call, with no range check here.
    long ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_DisplayPrecision(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasConstantIncrement() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_HasConstantIncrement(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Value(NodeCacheUsePolicy cacheUsePolicy) {
    // The policy crosses as its int value; the overload below uses a native entry without a policy
    // argument.
    double ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_Value__SWIG_0(swigCPtr, (int)cacheUsePolicy);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Value() {
    double ret = vision_apiPINVOKE.peak_core_nodes_FloatNode_Value__SWIG_1(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the value unchanged; nothing here checks it against Minimum, Maximum or Increment. Any
  /// rejection shows up only through the pending-exception check that follows.
  /// </summary>
  public void SetValue(double value) {
    vision_apiPINVOKE.peak_core_nodes_FloatNode_SetValue(swigCPtr, value);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Cached once at type initialisation from the native library.
  /// </summary>
  public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_FloatNode_NodeType_get();
}
}
