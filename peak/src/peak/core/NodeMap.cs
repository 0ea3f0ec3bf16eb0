using System;
using System.Runtime.InteropServices;

namespace peak.core {

/// <summary>
/// NodeMap provides access to nodes. It supports typed find operations which are templated for all possible kinds of
/// nodes (&lt;NodeType&gt;FindNode).
/// NodeMaps are not directly instantiated. You can access NodeMaps from a <see cref="Device"/> (via
/// <see cref="Device.NodeMaps()"/>) or from a <see cref="Module"/> (via <see cref="Module.TLParamsLocked()"/> in order
/// to access driver dependent nodes which reside on a <see cref="InterfaceDescriptor"/> interface).
/// </summary>
public class NodeMap : global::System.IDisposable {
  /// <summary>
  /// Native node map pointer, kept in a HandleRef with this wrapper so the wrapper cannot be
  /// collected while a native call that receives it is still running. After Dispose it is zero, and
  /// any later call passes that zero handle on to native code.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native node map. A wrapper created with false
  /// never deletes it, and deletion is left to whichever object owns it.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Only code inside the library creates node maps. cMemoryOwn decides whether Dispose and the
  /// finalizer delete the native object.
  /// </summary>
  internal NodeMap(nint cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(NodeMap obj) {
    // A null wrapper maps to a zero handle, so native code gets a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~NodeMap() {
    // Runs on the finalizer thread when Dispose was never called, so an owned native node map is
    // still deleted, only at an unpredictable time.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the handle is already zero, so the finalizer would have nothing
    // left to do.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Dispose and the finalizer can run on different threads. The lock and the zero check together
    // make every call after the first a no-op.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before the delete, so even if the delete fails, no later call
          // deletes the same pointer a second time.
          swigCMemOwnBase = false;
          vision_apiPINVOKE.delete_peak_core_NodeMap(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object, so a non-owning wrapper also stops
        // referring to it after Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }



/// <subgroup>namespace peak::core Classes: Properties</subgroup>
/// <summary>
/// Checks whether a node with the given name exists in this node map.
/// </summary>
/// <param name="name">
/// The name of the node to find
/// </param>
/// <returns>
/// True if a node with the given name exists, false otherwise
/// </returns>
  public bool HasNode(string name) {
    bool ret = vision_apiPINVOKE.peak_core_NodeMap_HasNode(swigCPtr, name);
    // Native errors are not thrown across the interop boundary. They are stored as a pending
    // exception and rethrown by this check after each call.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// Throws a NotFoundException if the given name is not part of this node map.
/// </returns>
  public peak.core.nodes.Node FindNode(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNode(swigCPtr, name);
    // A zero pointer yields null rather than a wrapper. Every returned wrapper owns its native
    // node and deletes it on Dispose or finalization.
    peak.core.nodes.Node ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.Node(cPtr, true);
    // The wrapper is built before this check, so a native node that was returned is still owned,
    // and later released by the finalizer, even when the call ends in an exception.
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// Returns a nullptr the node does not exist.
/// </returns>
  public peak.core.nodes.Node TryFindNode(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNode(swigCPtr, name);
    // For a name that does not exist, null is the normal result here, not an error.
    peak.core.nodes.Node ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.Node(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Causes a node map to invalidate all of its nodes.
/// </summary>
/// <remarks>
/// Afterwards accessing all nodes will throw as in <see cref="NodeMap.FindNode(string)"/>.
/// </remarks>
  public void InvalidateNodes() {
    vision_apiPINVOKE.peak_core_NodeMap_InvalidateNodes(swigCPtr);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Calls all pollable nodes to poll.
/// </summary>
/// <remarks>
/// Pollable nodes are those that match these conditions:
/// <see cref="Node.IsPollable"/> returns true and one of these is true:
/// <see cref="Node.CacheType"/> == <see cref="CacheType.WriteThrough"/> hint="And"> <see
/// cref="Node.PollingTime"/> > 0
///
/// For nodes with increment and max values for PollingTime this will in fact poll at multiples of increments.
/// </remarks>
/// <param name="elapsedTime_ms">
/// The time since the last call of PollNodes in ms (used by nodes with polling time > 0).
/// </param>
  public void PollNodes(long elapsedTime_ms) {
    // The caller measures the interval and the value goes to native code unchanged, so the
    // caller's clock decides when nodes with a polling time are due.
    vision_apiPINVOKE.peak_core_NodeMap_PollNodes(swigCPtr, elapsedTime_ms);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }
/// <subgroup>Implementation</subgroup>
/// <summary>
/// Gets all nodes in this node map.
/// </summary>
/// <returns>
/// All nodes in this node map.
/// </returns>
  public std.NodeCollection Nodes() {
    // The returned collection wrapper owns its native collection and deletes it on Dispose or
    // finalization.
    std.NodeCollection ret = new std.NodeCollection(vision_apiPINVOKE.peak_core_NodeMap_Nodes(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Checks whether a buffer has supported chunks (checks buffer for known chunk PelriMex).
/// </summary>
/// <param name="buffer">
/// The buffer to check for chunk PelriMex.
/// </param>
/// <returns>
/// True if the buffer contains any known chunk PelriMex.
/// </returns>
  public bool HasBufferSupportedChunks(Buffer buffer) {
    // Buffer.getCPtr turns a null buffer into a null pointer. Native code decides how that is
    // handled.
    bool ret = vision_apiPINVOKE.peak_core_NodeMap_HasBufferSupportedChunks(swigCPtr, Buffer.getCPtr(buffer));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Updates chunk nodes in this node map.
/// </summary>
/// <remarks>
/// Updates all <see cref="Node"/>s PelriMex that are available as chunk PelriMex in the given <see cref="Buffer"/>.
///
/// Chunk PelriMex that are part of the given buffer and not known by this node map are ignored, e.g. if this node map holds
/// all chunks for <see cref="XYZImageChunks"/>, but the buffer was only filled with a sub set of XYZ image chunk
/// <see cref="Node"/>s, only the current PelriMex of this sub set are updated. It is an error (will throw exception)
/// if the buffer contains any chunk PelriMex unknown to us. For those cases use <see
/// cref="PossiblyAdaptToNodeMapChangesThrowing"/> which first checks for chunk PelriMex and adapts the node map accordingly
/// (e.g. generates missing <see cref="Node"/>s from chunk PelriMex).
/// During an update any registered <see cref="NodeMapEventCallback"/>s will be run.
/// </remarks>
/// <param name="buffer">
/// A buffer that was filled by the <see cref="Stream"/>.
/// </param>
  public void UpdateChunkNodes(Buffer buffer) {
    // The buffer goes through Buffer.getCPtr as well, so a null buffer reaches native code as a
    // null pointer.
    vision_apiPINVOKE.peak_core_NodeMap_UpdateChunkNodes(swigCPtr, Buffer.getCPtr(buffer));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Stores the NodeMap content to a file that can be loaded from again.
/// </summary>
/// <remarks>
/// The content will be stored in XML format. Only nodes with caching mode write through are stored (e.g. no definition
/// nodes).
/// </remarks>
/// <param name="filePath">
/// File path of target file
/// </param>
  public void StoreToFile(string filePath) {
    // The path is passed to native code unchanged, so relative paths are resolved there.
    vision_apiPINVOKE.peak_core_NodeMap_StoreToFile(swigCPtr, filePath);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Loads node map content (values) from a file.
/// </summary>
/// <remarks>
/// The file should be in a format as used in <see cref="NodeMap.StoreToFile"/>.
/// </remarks>
/// <param name="filePath">
/// File path of file to load from
/// </param>
  public void LoadFromFile(string filePath) {
    // Expects the XML layout written by StoreToFile.
    vision_apiPINVOKE.peak_core_NodeMap_LoadFromFile(swigCPtr, filePath);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Scoped lock (RAII type) that grabs the node map lock until it is destructed (resp.
/// <see cref="ScopedNodeMapLock.Unlock"/> is called).
/// </summary>
/// <returns>
/// Scoped (RAII) node map lock
/// </returns>
  public NodeMap.ScopedNodeMapLock Lock() {
    // The returned lock keeps the node map locked until it is disposed. If it is left to the
    // finalizer, the map stays locked for an unpredictable time, so callers should hold it in a
    // using block or call Dispose.
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_Lock(swigCPtr);
    NodeMap.ScopedNodeMapLock ret = (cPtr == global::System.IntPtr.Zero) ? null : new NodeMap.ScopedNodeMapLock(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Try scoped lock (RAII type) that grabs the node map lock until it is destructed (resp.
/// <see cref="ScopedNodeMapLock.Unlock"/> is called).
/// </summary>
/// <remarks>
/// If the node map is already in use (locked), the lock will fail and this will return nullptr.
///
/// <example>
///   <code>
///     <![CDATA[if(ScopedNodeMapLock nodeMapLock = nodeMap->TryLock())
///   {
///     // Work on nodemap (locked).
///     // e.g. nodeMap->FindNode("ExposureTime")->SetValue(0.5);
///   }
///   else
///   {
///     // Nodemap lock failed.
///     // Handle some kind of error case.
///   }]]>
///   </code>
/// </example>
/// </remarks>
/// <returns>
/// Scoped (RAII) node map lock
/// </returns>
  public NodeMap.ScopedNodeMapLock TryLock() {
    // When the map is already locked the native call returns zero and this returns null. The C++
    // style if test in the documentation corresponds to a null check here.
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryLock(swigCPtr);
    NodeMap.ScopedNodeMapLock ret = (cPtr == global::System.IntPtr.Zero) ? null : new NodeMap.ScopedNodeMapLock(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_PEAK_NODE_MAP_HANDLE Handle() {
    // Unlike the find methods there is no zero check, so a wrapper object is always returned.
    SWIGTYPE_p_PEAK_NODE_MAP_HANDLE ret = new SWIGTYPE_p_PEAK_NODE_MAP_HANDLE(vision_apiPINVOKE.peak_core_NodeMap_Handle(swigCPtr), true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
/// <subgroup>Events</subgroup>
/// <summary>
/// Update the event node data within this node map with the given event.
/// </summary>
/// <param name="event">
/// C++ type = peak::core::Event
/// </param>
  public void UpdateEventNodes(Event event_) {
    // The parameter is named event_ because event is a C# keyword. The documented name "event"
    // refers to it.
    vision_apiPINVOKE.peak_core_NodeMap_UpdateEventNodes(swigCPtr, Event.getCPtr(event_));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Checks whether an event buffer has the required event-type relevant data to be processed with this node map. This
/// check fails e.g. if a timestamp is needed to identify the associated node but the given event type does not define
/// it.
/// </summary>
/// <param name="event">
/// C++ type = peak::core::Event
/// </param>
/// <returns>
/// True if event type relevant entries are there, false otherwise
/// </returns>
  public bool HasEventSupportedData(Event event_) {
    // Callers can check this before UpdateEventNodes to pick out events whose type lacks the data
    // needed to match them to nodes.
    bool ret = vision_apiPINVOKE.peak_core_NodeMap_HasEventSupportedData(swigCPtr, Event.getCPtr(event_));
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <subgroup>namespace peak::core Classes: Properties</subgroup>
/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.BooleanNode FindNodeBoolean(string name) {
    // Each typed find constructs a wrapper of exactly its own type, and FindNode<NodeType> depends
    // on that.
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeBoolean(swigCPtr, name);
    peak.core.nodes.BooleanNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.BooleanNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.CategoryNode FindNodeCategory(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeCategory(swigCPtr, name);
    peak.core.nodes.CategoryNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.CategoryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.CommandNode FindNodeCommand(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeCommand(swigCPtr, name);
    peak.core.nodes.CommandNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.CommandNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.EnumerationEntryNode FindNodeEnumerationEntry(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeEnumerationEntry(swigCPtr, name);
    peak.core.nodes.EnumerationEntryNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.EnumerationNode FindNodeEnumeration(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeEnumeration(swigCPtr, name);
    peak.core.nodes.EnumerationNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.EnumerationNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.FloatNode FindNodeFloat(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeFloat(swigCPtr, name);
    peak.core.nodes.FloatNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.FloatNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.IntegerNode FindNodeInteger(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeInteger(swigCPtr, name);
    peak.core.nodes.IntegerNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.IntegerNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.RegisterNode FindNodeRegister(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeRegister(swigCPtr, name);
    peak.core.nodes.RegisterNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.RegisterNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public peak.core.nodes.StringNode FindNodeString(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_FindNodeString(swigCPtr, name);
    peak.core.nodes.StringNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.StringNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name and casts it to the given type.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name as type
/// </returns>
/// <remarks>
/// Throws a <see cref="NotFoundException"/> or <see cref="BadCastException"/> if the given name is not part of this
/// node map or if the node does not implement the requested node type.
/// </remarks>
  public NodeType FindNode<NodeType>(string name) where NodeType : peak.core.nodes.Node {
    // The checks compare exact types. A type derived from one of the listed node types matches
    // none of them and ends in the exception at the end. Convert.ChangeType returns a null result
    // as null, and each typed find constructs exactly the requested wrapper type, so the runtime
    // type of any non-null result equals NodeType.
    if(typeof(NodeType) == typeof(peak.core.nodes.BooleanNode)) {
      return (NodeType)Convert.ChangeType(FindNodeBoolean(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.CategoryNode)) {
      return (NodeType)Convert.ChangeType(FindNodeCategory(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.CommandNode)) {
      return (NodeType)Convert.ChangeType(FindNodeCommand(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.EnumerationEntryNode)) {
      return (NodeType)Convert.ChangeType(FindNodeEnumerationEntry(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.EnumerationNode)) {
      return (NodeType)Convert.ChangeType(FindNodeEnumeration(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.FloatNode)) {
      return (NodeType)Convert.ChangeType(FindNodeFloat(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.IntegerNode)) {
      return (NodeType)Convert.ChangeType(FindNodeInteger(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.RegisterNode)) {
      return (NodeType)Convert.ChangeType(FindNodeRegister(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.StringNode)) {
      return (NodeType)Convert.ChangeType(FindNodeString(name), typeof(NodeType));
    }
    // The base Node type is checked last. Because every comparison is exact, the order does not
    // change which branch is taken.
    if(typeof(NodeType) == typeof(peak.core.nodes.Node)) {
      return (NodeType)Convert.ChangeType(FindNode(name), typeof(NodeType));
    }
    // Reached for any NodeType not listed above, including subclasses of the listed node types.
    throw new ApplicationException("Invalid NodeType");
  }
/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.BooleanNode TryFindNodeBoolean(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeBoolean(swigCPtr, name);
    peak.core.nodes.BooleanNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.BooleanNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.CategoryNode TryFindNodeCategory(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeCategory(swigCPtr, name);
    peak.core.nodes.CategoryNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.CategoryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.CommandNode TryFindNodeCommand(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeCommand(swigCPtr, name);
    peak.core.nodes.CommandNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.CommandNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.EnumerationEntryNode TryFindNodeEnumerationEntry(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeEnumerationEntry(swigCPtr, name);
    peak.core.nodes.EnumerationEntryNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.EnumerationEntryNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.EnumerationNode TryFindNodeEnumeration(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeEnumeration(swigCPtr, name);
    peak.core.nodes.EnumerationNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.EnumerationNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.FloatNode TryFindNodeFloat(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeFloat(swigCPtr, name);
    peak.core.nodes.FloatNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.FloatNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.IntegerNode TryFindNodeInteger(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeInteger(swigCPtr, name);
    peak.core.nodes.IntegerNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.IntegerNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.RegisterNode TryFindNodeRegister(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeRegister(swigCPtr, name);
    peak.core.nodes.RegisterNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.RegisterNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Tries to get the node that has the given name.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name
/// </returns>
  public peak.core.nodes.StringNode TryFindNodeString(string name) {
    global::System.IntPtr cPtr = vision_apiPINVOKE.peak_core_NodeMap_TryFindNodeString(swigCPtr, name);
    peak.core.nodes.StringNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.StringNode(cPtr, true);
    if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Gets the node that has the given name and casts it to the given type.
/// </summary>
/// <param name="name">
/// Name of the node
/// </param>
/// <returns>
/// The node with the given name as type
/// </returns>
  public NodeType TryFindNode<NodeType>(string name) where NodeType : peak.core.nodes.Node {
    // Same exact-type dispatch as FindNode<NodeType>, except that a missing node comes back as
    // null instead of an exception.
    if(typeof(NodeType) == typeof(peak.core.nodes.BooleanNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeBoolean(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.CategoryNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeCategory(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.CommandNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeCommand(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.EnumerationEntryNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeEnumerationEntry(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.EnumerationNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeEnumeration(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.FloatNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeFloat(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.IntegerNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeInteger(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.RegisterNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeRegister(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.StringNode)) {
      return (NodeType)Convert.ChangeType(TryFindNodeString(name), typeof(NodeType));
    }
    if(typeof(NodeType) == typeof(peak.core.nodes.Node)) {
      return (NodeType)Convert.ChangeType(TryFindNode(name), typeof(NodeType));
    }
    // Reached for any NodeType not listed above, just as in FindNode<NodeType>.
    throw new ApplicationException("Invalid NodeType");
  }
  /// <summary>
  /// Owns a native lock object. Deleting that object on Dispose or finalization is what ends the
  /// node map lock.
  /// </summary>
  public class ScopedNodeMapLock : global::System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Lock and TryLock create these, and always pass ownership to the new wrapper.
    /// </summary>
    internal ScopedNodeMapLock(nint cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(ScopedNodeMapLock obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands the native pointer to a new owner. This wrapper gives up ownership and is disposed
    /// without deleting the native object.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef swigRelease(ScopedNodeMapLock obj) {
      if (obj != null) {
        // A wrapper that does not own its pointer has nothing to hand over.
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
        // Cleared before Dispose, so Dispose only zeroes the handle and the native lock object
        // survives for its new owner.
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        // A null wrapper releases nothing and yields a zero handle.
        return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }

    ~ScopedNodeMapLock() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Same guard as NodeMap.Dispose, so disposing twice or racing with the finalizer does not
      // delete twice.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Deleting the native lock object is what unlocks the node map.
            vision_apiPINVOKE.delete_peak_core_NodeMap_ScopedNodeMapLock(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }
  }

}
}
