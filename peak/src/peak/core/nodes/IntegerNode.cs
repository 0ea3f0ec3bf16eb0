/*
 * Wraps a native integer node so managed code can read its minimum, maximum, increment, valid
 * values, representation, unit and current value, and can write a new value. Each accessor passes
 * the stored handle to a native entry point, then checks for a pending native exception and
 * rethrows it before returning. The object holds two native references: the base class gets an
 * upcast pointer it owns, while this class keeps the original pointer and deletes it in Dispose
 * only if it was created as owner.
 */
namespace peak.core.nodes {
  using global::System;
  using global::System.Runtime.InteropServices;
  
public class IntegerNode : Node {
  private HandleRef swigCPtr;
  /// <summary>
  /// Taken from cMemoryOwn and cleared before the native delete, so a repeated Dispose cannot
  /// delete the same pointer twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives ownership of the upcast pointer, whatever cMemoryOwn says, so the
  /// base's own disposal releases that reference separately.
  /// </summary>
  internal IntegerNode(IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_IntegerNode_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IntegerNode obj) {
    // A null wrapper yields a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two concurrent Dispose calls from both seeing a nonzero handle
    // and deleting it twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          vision_apiPINVOKE.delete_peak_core_nodes_IntegerNode(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the delete, while base.Dispose still
        // runs on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /* throws peak::Exception */ 
  public /* Int64 */ long Minimum() 
   {
    long ret = vision_apiPINVOKE.peak_core_nodes_IntegerNode_Minimum(swigCPtr);
    // The native layer records a failure instead of unwinding, so without this check the error
    // would go unnoticed and ret would be returned.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* Int64 */ long Maximum() 
   {
    long ret = vision_apiPINVOKE.peak_core_nodes_IntegerNode_Maximum(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* Int64 */ long Increment() 
   {
    long ret = vision_apiPINVOKE.peak_core_nodes_IntegerNode_Increment(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* enum NodeIncrementType */ NodeIncrementType IncrementType() 
   {
    NodeIncrementType ret = (NodeIncrementType)vision_apiPINVOKE.peak_core_nodes_IntegerNode_IncrementType(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* <Int64> */ std.LongCollection ValidValues() 
   {
    // The collection is created as owner of the native result, so disposing it frees that memory.
    std.LongCollection ret = new std.LongCollection(vision_apiPINVOKE.peak_core_nodes_IntegerNode_ValidValues(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* enum NodeRepresentation */ NodeRepresentation Representation() 
   {
    NodeRepresentation ret = (NodeRepresentation)vision_apiPINVOKE.peak_core_nodes_IntegerNode_Representation(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* String */ string Unit() 
   {
    string ret = vision_apiPINVOKE.peak_core_nodes_IntegerNode_Unit(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* Int64 */ long Value(/* enum NodeCacheUsePolicy */ NodeCacheUsePolicy cacheUsePolicy) 
   {
    // The policy enum crosses to native code as its integer value.
    long ret = vision_apiPINVOKE.peak_core_nodes_IntegerNode_Value__SWIG_0(swigCPtr, (int)cacheUsePolicy);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* Int64 */ long Value() 
   {
    long ret = vision_apiPINVOKE.peak_core_nodes_IntegerNode_Value__SWIG_1(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* throws peak::Exception */ 
  public /* void */ void SetValue(/* Int64 */ long value) 
   {
    vision_apiPINVOKE.peak_core_nodes_IntegerNode_SetValue(swigCPtr, /* Int64 */ value);
    // With no return value, a rejected value only becomes visible through this exception check.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code once, when the type is first initialized.
  /// </summary>
  public static readonly NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_IntegerNode_NodeType_get();
}
}
