/*
 * Wraps a native node object behind a pointer handle and forwards every query to a native entry
 * point in vision_apiPINVOKE. Each call passes the stored handle, then checks whether the native
 * side flagged an exception during the call and rethrows it before returning. Lookups of related
 * nodes (invalidated, invalidating, selected, selecting) return new wrappers that own their native
 * objects, or null when the native side hands back a zero pointer. The generic lookups pick the
 * typed variant by comparing the type argument. A change event is bridged to native callbacks
 * through one lazily created Changed_0 instance, which stays registered while at least one handler
 * is attached.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.core.nodes {

/// <summary>
/// Wrapper around one native node. Ownership is decided at construction: only a wrapper built with
/// cMemoryOwn true deletes the native object when it is disposed or finalized.
/// </summary>
public class Node : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the
  /// duration of each native call that receives it. The handle becomes zero after disposal, and
  /// Dispose treats a zero handle as already released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. It is cleared before
  /// the delete so the object is freed at most once.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Public change event. The first handler added creates and registers the native callback bridge.
  /// Removing the last handler unregisters it and drops it, so native callbacks reach this wrapper
  /// only while someone is listening.
  /// </summary>
  public event Node.ChangedEventHandler ChangedEvent {
      add {
        lock(_ChangedEventLock) {
          _ChangedEvent += value;
          // The bridge is created only when none exists. Adding a second handler therefore
          // combines delegates without registering a second native callback.
          if(_Changed_0 == null) {
            _Changed_0 = new Changed_0(this);
            RegisterChanged(_Changed_0);
          }
        }
      }
      remove {
        lock(_ChangedEventLock) {
          _ChangedEvent -= value;
          // A delegate becomes null once its last handler is removed. That is the point at which
          // the single bridge is unregistered and released.
          if(_ChangedEvent == null) {
            UnregisterChanged(_Changed_0);
            _Changed_0 = null;
          }
        }
      }
  }
  
  /// <summary>
  /// Internal so that only code holding a native pointer builds wrappers. The pointer is stored
  /// unchecked, and a zero pointer yields a wrapper that Dispose treats as already released.
  /// </summary>
  internal Node(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields the handle for passing a node to native calls. A null node maps to a zero handle
  /// instead of throwing, so callers can pass "no node" through.
  /// </summary>
  public static HandleRef getCPtr(Node obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers never disposed explicitly. It passes false, although the shown
  /// Dispose(bool) releases the native object the same way either way.
  /// </summary>
  ~Node() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native object now, then suppresses the finalizer because there is nothing left
  /// for it to do.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so concurrent Dispose calls, or Dispose racing the finalizer, cannot
  /// both delete. Repeat calls find a zero handle and do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper that does not own its pointer only forgets the handle. The native object is
        // left for its owner to free.
        if(swigCMemOwnBase) {
          swigCMemOwnBase = false;
          vision_apiPINVOKE.delete_peak_core_nodes_Node(swigCPtr);
        }
        // The handle is reset even for non-owning wrappers. Afterwards every method passes a zero
        // handle to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  /// <summary>
  /// Returns the native string converted by the interop layer. Like every method here, the
  /// pending-exception check runs after the native call, so a native failure surfaces as a thrown
  /// exception rather than as this return value.
  /// </summary>
  public string Name() {
    string ret = vision_apiPINVOKE.peak_core_nodes_Node_Name(swigCPtr);
    // The native side cannot throw across the call boundary. It records a pending exception
    // instead, and this check retrieves and rethrows it so the caller sees the failure.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public string DisplayName() {
    string ret = vision_apiPINVOKE.peak_core_nodes_Node_DisplayName(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// The native result arrives as a number and is cast straight to NodeNamespace. No range check is
  /// done, so an unexpected value becomes an unnamed enum value rather than an error.
  /// </summary>
  public NodeNamespace Namespace() {
    NodeNamespace ret = (NodeNamespace)vision_apiPINVOKE.peak_core_nodes_Node_Namespace(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Same numeric cast pattern as Namespace. The result is not validated against the defined
  /// NodeVisibility members.
  /// </summary>
  public NodeVisibility Visibility() {
    NodeVisibility ret = (NodeVisibility)vision_apiPINVOKE.peak_core_nodes_Node_Visibility(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Cast unchecked from the native result, like Namespace and Visibility.
  /// </summary>
  public NodeAccessStatus AccessStatus() {
    NodeAccessStatus ret = (NodeAccessStatus)vision_apiPINVOKE.peak_core_nodes_Node_AccessStatus(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Each boolean query makes a fresh native call. Nothing is cached in this wrapper, so successive
  /// calls may return different answers if the native state changes.
  /// </summary>
  public bool IsReadable() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsReadable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsWriteable() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsWriteable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsAvailable() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsAvailable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsImplemented() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsImplemented(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsCacheable() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsCacheable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsAccessStatusCacheable() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsAccessStatusCacheable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsStreamable() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsStreamable(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsDeprecated() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsDeprecated(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public bool IsFeature() {
    bool ret = vision_apiPINVOKE.peak_core_nodes_Node_IsFeature(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Numeric native result cast to NodeCachingMode without validation.
  /// </summary>
  public NodeCachingMode CachingMode() {
    NodeCachingMode ret = (NodeCachingMode)vision_apiPINVOKE.peak_core_nodes_Node_CachingMode(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Returned as the raw long from the native call, with no conversion applied here.
  /// </summary>
  public long PollingTime() {
    long ret = vision_apiPINVOKE.peak_core_nodes_Node_PollingTime(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public string ToolTip() {
    string ret = vision_apiPINVOKE.peak_core_nodes_Node_ToolTip(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public string Description() {
    string ret = vision_apiPINVOKE.peak_core_nodes_Node_Description(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Cast unchecked from the native result. Note this is the enum NodeType, unrelated to the
  /// generic parameter named NodeType further down.
  /// </summary>
  public NodeType Type() {
    NodeType ret = (NodeType)vision_apiPINVOKE.peak_core_nodes_Node_Type(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Returns a new owning NodeMap wrapper per call. Calling this twice yields two separate
  /// wrappers, each deleting the native object it was given when disposed.
  /// </summary>
  public NodeMap ParentNodeMap() {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_ParentNodeMap(swigCPtr);
    // Zero pointer means no parent. It becomes null here before the exception check, so a pending
    // exception still takes precedence over the null result.
    NodeMap ret = (cPtr == IntPtr.Zero) ? null : new NodeMap(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Looks up a related node by name through the native side. A zero pointer (no match) returns
  /// null, and a match is returned as a new owning Node wrapper.
  /// </summary>
  public Node FindInvalidatedNode(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNode(swigCPtr, name);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public std.NodeCollection InvalidatedNodes() {
    // Collections are wrapped directly from the native result without a zero-pointer check, unlike
    // the single-node lookups that can return null.
    std.NodeCollection ret = new std.NodeCollection(vision_apiPINVOKE.peak_core_nodes_Node_InvalidatedNodes(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Same lookup pattern as FindInvalidatedNode, against the invalidating relation.
  /// </summary>
  public Node FindInvalidatingNode(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNode(swigCPtr, name);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public std.NodeCollection InvalidatingNodes() {
    std.NodeCollection ret = new std.NodeCollection(vision_apiPINVOKE.peak_core_nodes_Node_InvalidatingNodes(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Same lookup pattern, against the selected relation. Null on no match.
  /// </summary>
  public Node FindSelectedNode(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNode(swigCPtr, name);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public std.NodeCollection SelectedNodes() {
    std.NodeCollection ret = new std.NodeCollection(vision_apiPINVOKE.peak_core_nodes_Node_SelectedNodes(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Same lookup pattern, against the selecting relation. Null on no match.
  /// </summary>
  public Node FindSelectingNode(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNode(swigCPtr, name);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public std.NodeCollection SelectingNodes() {
    std.NodeCollection ret = new std.NodeCollection(vision_apiPINVOKE.peak_core_nodes_Node_SelectingNodes(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Hands the callback object's handle to the native node. It is called only from the event
  /// accessor under the event lock, so at most one bridge is registered per wrapper at a time.
  /// </summary>
  internal void RegisterChanged(NodeChanged cb) {
    vision_apiPINVOKE.peak_core_nodes_Node_RegisterChanged(swigCPtr, NodeChanged.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reverses RegisterChanged, passing the same bridge instance that was registered, so the native
  /// side can match it.
  /// </summary>
  internal void UnregisterChanged(NodeChanged cb) {
    vision_apiPINVOKE.peak_core_nodes_Node_UnregisterChanged(swigCPtr, NodeChanged.getCPtr(cb));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }
  /// <summary>
  /// Combined delegate of all attached handlers. It is read and written only under
  /// _ChangedEventLock.
  /// </summary>
  private ChangedEventHandler _ChangedEvent;
  /// <summary>
  /// The single native callback bridge. It is non-null exactly while it is registered with the
  /// native node.
  /// </summary>
  private Changed_0 _Changed_0;
  /// <summary>
  /// Dedicated lock object for the event state. It is separate from the lock(this) in Dispose, so
  /// event subscription and disposal do not contend.
  /// </summary>
  private readonly object _ChangedEventLock = new object();
  
  /// <summary>
  /// Handlers receive this wrapper as sender and the node reported by the native callback as the
  /// argument.
  /// </summary>
  public delegate void ChangedEventHandler(object sender, Node arg0);

  /// <summary>
  /// Reached from the bridge when the native node reports a change. Taking a snapshot under the
  /// lock means a handler removed concurrently either runs for this notification or not at all,
  /// never partially.
  /// </summary>
  internal virtual void TriggerChangedEvent(Node arg0) {
    ChangedEventHandler handler;
    lock(_ChangedEventLock) {
      handler = _ChangedEvent;
    }
    // Handlers run outside the lock, so a slow handler does not block other threads subscribing or
    // unsubscribing. With no handlers the null-conditional skips the call.
    handler?.Invoke(this, arg0);
  }
/// <summary>
/// Bridge from the native callback type to this wrapper. It holds a strong reference to its origin,
/// so the origin stays reachable for as long as the bridge is referenced.
/// </summary>
internal class Changed_0 : NodeChanged {
    private Node _origin;
    
    internal Changed_0(Node origin) {
      _origin = origin;
    }
  
  /// <summary>
  /// Invoked with the node the native side reports. It forwards straight to the origin's event
  /// dispatch.
  /// </summary>
  protected override void call(Node arg0) {
    _origin.TriggerChangedEvent(arg0);
    }
  }
  
  /// <summary>
  /// Typed variant of FindInvalidatedNode. The native call returns the matching node as a boolean
  /// node, and the result is wrapped as an owning BooleanNode, or null for a zero pointer.
  /// </summary>
  public BooleanNode FindInvalidatedNodeBoolean(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeBoolean(swigCPtr, name);
    BooleanNode ret = (cPtr == IntPtr.Zero) ? null : new BooleanNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same typed lookup for a category node. Null when the native side returns a zero pointer.
  /// </summary>
  public CategoryNode FindInvalidatedNodeCategory(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeCategory(swigCPtr, name);
    CategoryNode ret = (cPtr == IntPtr.Zero) ? null : new CategoryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CommandNode FindInvalidatedNodeCommand(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeCommand(swigCPtr, name);
    CommandNode ret = (cPtr == IntPtr.Zero) ? null : new CommandNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationEntryNode FindInvalidatedNodeEnumerationEntry(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeEnumerationEntry(swigCPtr, name);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationNode FindInvalidatedNodeEnumeration(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeEnumeration(swigCPtr, name);
    EnumerationNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FloatNode FindInvalidatedNodeFloat(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeFloat(swigCPtr, name);
    FloatNode ret = (cPtr == IntPtr.Zero) ? null : new FloatNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Typed integer lookup. Like the other typed variants, the wrapper type is chosen by which
  /// native function is called, not by inspecting the node.
  /// </summary>
  public IntegerNode FindInvalidatedNodeInteger(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeInteger(swigCPtr, name);
    IntegerNode ret = (cPtr == IntPtr.Zero) ? null : new IntegerNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RegisterNode FindInvalidatedNodeRegister(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeRegister(swigCPtr, name);
    RegisterNode ret = (cPtr == IntPtr.Zero) ? null : new RegisterNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringNode FindInvalidatedNodeString(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatedNodeString(swigCPtr, name);
    StringNode ret = (cPtr == IntPtr.Zero) ? null : new StringNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Dispatches on the type argument to the matching typed lookup. Each branch's result already has
/// exactly the requested runtime type, so Convert.ChangeType passes it through unchanged, and a
/// null result stays null. Example: FindInvalidatedNode&lt;FloatNode&gt;("x") calls
/// FindInvalidatedNodeFloat("x").
/// </summary>
public NodeType FindInvalidatedNode<NodeType>(string name) where NodeType : Node {
  // Exact type equality, not assignability. A subclass of one of these node types falls through
  // every branch and reaches the exception.
  if(typeof(NodeType) == typeof(BooleanNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeBoolean(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CategoryNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeCategory(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CommandNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeCommand(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationEntryNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeEnumerationEntry(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeEnumeration(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(FloatNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeFloat(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(IntegerNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeInteger(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(RegisterNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeRegister(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(StringNode))
    return (NodeType)Convert.ChangeType(FindInvalidatedNodeString(name), typeof(NodeType));
// The plain Node case calls the non-generic overload, which overload resolution prefers over this
// generic method, so there is no recursion.
if(typeof(NodeType) == typeof(Node))
    return (NodeType)Convert.ChangeType(FindInvalidatedNode(name), typeof(NodeType));
 // Reached for any type argument that is not one of the ten listed. This surfaces as a runtime
 // exception because the where constraint only requires a Node subtype.
 throw new ApplicationException("Invalid NodeType");
}
  /// <summary>
  /// Typed variant of FindInvalidatingNode, with the same null-on-zero and owning-wrapper rules as
  /// the invalidated lookups.
  /// </summary>
  public BooleanNode FindInvalidatingNodeBoolean(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeBoolean(swigCPtr, name);
    BooleanNode ret = (cPtr == IntPtr.Zero) ? null : new BooleanNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CategoryNode FindInvalidatingNodeCategory(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeCategory(swigCPtr, name);
    CategoryNode ret = (cPtr == IntPtr.Zero) ? null : new CategoryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CommandNode FindInvalidatingNodeCommand(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeCommand(swigCPtr, name);
    CommandNode ret = (cPtr == IntPtr.Zero) ? null : new CommandNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationEntryNode FindInvalidatingNodeEnumerationEntry(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeEnumerationEntry(swigCPtr, name);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationNode FindInvalidatingNodeEnumeration(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeEnumeration(swigCPtr, name);
    EnumerationNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FloatNode FindInvalidatingNodeFloat(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeFloat(swigCPtr, name);
    FloatNode ret = (cPtr == IntPtr.Zero) ? null : new FloatNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntegerNode FindInvalidatingNodeInteger(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeInteger(swigCPtr, name);
    IntegerNode ret = (cPtr == IntPtr.Zero) ? null : new IntegerNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RegisterNode FindInvalidatingNodeRegister(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeRegister(swigCPtr, name);
    RegisterNode ret = (cPtr == IntPtr.Zero) ? null : new RegisterNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringNode FindInvalidatingNodeString(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindInvalidatingNodeString(swigCPtr, name);
    StringNode ret = (cPtr == IntPtr.Zero) ? null : new StringNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Generic dispatcher for the invalidating relation. It follows the same exact-type branches as
/// FindInvalidatedNode&lt;NodeType&gt;, with Node handled by the non-generic overload.
/// </summary>
public NodeType FindInvalidatingNode<NodeType>(string name) where NodeType : Node {
  if(typeof(NodeType) == typeof(BooleanNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeBoolean(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CategoryNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeCategory(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CommandNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeCommand(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationEntryNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeEnumerationEntry(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeEnumeration(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(FloatNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeFloat(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(IntegerNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeInteger(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(RegisterNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeRegister(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(StringNode))
    return (NodeType)Convert.ChangeType(FindInvalidatingNodeString(name), typeof(NodeType));
if(typeof(NodeType) == typeof(Node))
    return (NodeType)Convert.ChangeType(FindInvalidatingNode(name), typeof(NodeType));
 // Unlisted type arguments end here with an exception rather than a null result.
 throw new ApplicationException("Invalid NodeType");
}
  /// <summary>
  /// Typed variant of FindSelectedNode. It returns an owning BooleanNode, or null when nothing
  /// matches.
  /// </summary>
  public BooleanNode FindSelectedNodeBoolean(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeBoolean(swigCPtr, name);
    BooleanNode ret = (cPtr == IntPtr.Zero) ? null : new BooleanNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CategoryNode FindSelectedNodeCategory(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeCategory(swigCPtr, name);
    CategoryNode ret = (cPtr == IntPtr.Zero) ? null : new CategoryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CommandNode FindSelectedNodeCommand(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeCommand(swigCPtr, name);
    CommandNode ret = (cPtr == IntPtr.Zero) ? null : new CommandNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationEntryNode FindSelectedNodeEnumerationEntry(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeEnumerationEntry(swigCPtr, name);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationNode FindSelectedNodeEnumeration(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeEnumeration(swigCPtr, name);
    EnumerationNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FloatNode FindSelectedNodeFloat(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeFloat(swigCPtr, name);
    FloatNode ret = (cPtr == IntPtr.Zero) ? null : new FloatNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntegerNode FindSelectedNodeInteger(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeInteger(swigCPtr, name);
    IntegerNode ret = (cPtr == IntPtr.Zero) ? null : new IntegerNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RegisterNode FindSelectedNodeRegister(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeRegister(swigCPtr, name);
    RegisterNode ret = (cPtr == IntPtr.Zero) ? null : new RegisterNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringNode FindSelectedNodeString(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectedNodeString(swigCPtr, name);
    StringNode ret = (cPtr == IntPtr.Zero) ? null : new StringNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Generic dispatcher for the selected relation. It uses exact type matching, so only the ten
/// listed types are accepted.
/// </summary>
public NodeType FindSelectedNode<NodeType>(string name) where NodeType : Node {
  if(typeof(NodeType) == typeof(BooleanNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeBoolean(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CategoryNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeCategory(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CommandNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeCommand(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationEntryNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeEnumerationEntry(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeEnumeration(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(FloatNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeFloat(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(IntegerNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeInteger(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(RegisterNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeRegister(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(StringNode))
    return (NodeType)Convert.ChangeType(FindSelectedNodeString(name), typeof(NodeType));
if(typeof(NodeType) == typeof(Node))
    return (NodeType)Convert.ChangeType(FindSelectedNode(name), typeof(NodeType));
 throw new ApplicationException("Invalid NodeType");
}
  /// <summary>
  /// Typed variant of FindSelectingNode, with the same null-on-zero and owning-wrapper rules as the
  /// other typed lookups.
  /// </summary>
  public BooleanNode FindSelectingNodeBoolean(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeBoolean(swigCPtr, name);
    BooleanNode ret = (cPtr == IntPtr.Zero) ? null : new BooleanNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CategoryNode FindSelectingNodeCategory(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeCategory(swigCPtr, name);
    CategoryNode ret = (cPtr == IntPtr.Zero) ? null : new CategoryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CommandNode FindSelectingNodeCommand(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeCommand(swigCPtr, name);
    CommandNode ret = (cPtr == IntPtr.Zero) ? null : new CommandNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationEntryNode FindSelectingNodeEnumerationEntry(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeEnumerationEntry(swigCPtr, name);
    EnumerationEntryNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnumerationNode FindSelectingNodeEnumeration(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeEnumeration(swigCPtr, name);
    EnumerationNode ret = (cPtr == IntPtr.Zero) ? null : new EnumerationNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FloatNode FindSelectingNodeFloat(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeFloat(swigCPtr, name);
    FloatNode ret = (cPtr == IntPtr.Zero) ? null : new FloatNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntegerNode FindSelectingNodeInteger(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeInteger(swigCPtr, name);
    IntegerNode ret = (cPtr == IntPtr.Zero) ? null : new IntegerNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RegisterNode FindSelectingNodeRegister(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeRegister(swigCPtr, name);
    RegisterNode ret = (cPtr == IntPtr.Zero) ? null : new RegisterNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringNode FindSelectingNodeString(string name) {
    IntPtr cPtr = vision_apiPINVOKE.peak_core_nodes_Node_FindSelectingNodeString(swigCPtr, name);
    StringNode ret = (cPtr == IntPtr.Zero) ? null : new StringNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Generic dispatcher for the selecting relation. Each branch forwards to its typed lookup and
/// keeps null results as null.
/// </summary>
public NodeType FindSelectingNode<NodeType>(string name) where NodeType : Node {
  if(typeof(NodeType) == typeof(BooleanNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeBoolean(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CategoryNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeCategory(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(CommandNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeCommand(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationEntryNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeEnumerationEntry(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(EnumerationNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeEnumeration(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(FloatNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeFloat(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(IntegerNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeInteger(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(RegisterNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeRegister(name), typeof(NodeType));
  if(typeof(NodeType) == typeof(StringNode))
    return (NodeType)Convert.ChangeType(FindSelectingNodeString(name), typeof(NodeType));
if(typeof(NodeType) == typeof(Node))
    return (NodeType)Convert.ChangeType(FindSelectingNode(name), typeof(NodeType));
 // Any other Node subtype, including subclasses of the listed types, is rejected here.
 throw new ApplicationException("Invalid NodeType");
}
}
}
