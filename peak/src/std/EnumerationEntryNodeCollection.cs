  /*
   * Wraps a native list of EnumerationEntryNode objects behind a managed IList, so .NET code can
   * index, enumerate, copy and edit it while the elements stay in native memory. Every operation
   * passes the stored native handle to a matching vision_apiPINVOKE function and then checks
   * SWIGPendingException, so a native error surfaces as a managed exception right after the call
   * that caused it. The wrapper deletes the native list on Dispose or finalization only while it
   * owns that memory, and swigRelease can hand that ownership away first. Elements read out come
   * back as new wrappers that own their own native pointer.
   */
  using System ;
  using System.Runtime.InteropServices ;

namespace std {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Exposes the native list as IList so it can be used with foreach, LINQ and other list APIs,
  /// while Count, indexing and edits are all answered by native calls rather than by managed
  /// storage.
  /// </summary>
  public class EnumerationEntryNodeCollection : global::System.IDisposable, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IList<peak.core.nodes.EnumerationEntryNode>
  {
    /// <summary>
    /// Native address of the list; HandleRef also keeps this wrapper reachable during each native
    /// call, so the finalizer cannot delete the list while a call is still using it.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native list on Dispose; false for borrowed lists or
    /// after ownership is released.
    /// </summary>
    protected bool swigCMemOwn;

    internal EnumerationEntryNodeCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so callers such as the copy constructor, AddRange or
    /// SetRange pass a zero pointer instead of failing here.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(EnumerationEntryNodeCollection obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

  /// <summary>
  /// Hands native ownership to the caller: the flag is cleared before Dispose, so Dispose only
  /// zeroes this wrapper's handle and does not delete the list, and the saved handle is returned
  /// still valid.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef swigRelease(EnumerationEntryNodeCollection obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

    /// <summary>
    /// The finalizer passes false and reaches the same cleanup path, so a list that was never
    /// disposed is still deleted if this wrapper owns it.
    /// </summary>
    ~EnumerationEntryNodeCollection() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock stops two callers from deleting the same list at once; the flag is cleared before
    /// the delete and the handle is zeroed afterwards, so a second call finds a zero handle and
    /// does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            vision_apiPINVOKE.delete_std_EnumerationEntryNodeCollection(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

/// <summary>
/// Builds an empty native list and then adds each item one at a time; because this overload is not
/// generic, foreach casts every element, so any item that is not an EnumerationEntryNode throws
/// InvalidCastException partway through.
/// </summary>
public EnumerationEntryNodeCollection(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new System.ArgumentNullException("c");
      foreach (peak.core.nodes.EnumerationEntryNode element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Same as the overload above but typed, so no cast can fail; a null argument throws before any
    /// item is added.
    /// </summary>
    public EnumerationEntryNodeCollection(IEnumerable<peak.core.nodes.EnumerationEntryNode> c) : this() {
      if (c == null)
        throw new System.ArgumentNullException("c");
      foreach (peak.core.nodes.EnumerationEntryNode element in c) {
        this.Add(element);
      }
    }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    public peak.core.nodes.EnumerationEntryNode this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Values are reported and set as uint on the native side and exposed here as int.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        // The sign test runs first because a negative int cast to uint would become a huge value
        // and slip past the size check; with 5 elements, a request of 3 throws while 8 reserves
        // room for 8.
        if (value < 0 || (uint)value < size())
          throw new System.ArgumentOutOfRangeException("Capacity");
        this.reserve((uint)value);
      }
    }

    public bool IsEmpty {
      get {
        return empty();
      }
    }

    /// <summary>
    /// Reads the native size on every access, so it always reflects changes made from native code
    /// too.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(peak.core.nodes.EnumerationEntryNode[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(peak.core.nodes.EnumerationEntryNode[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before anything is written, so a bad call leaves the array
    /// unchanged; with Count 4, index 2 and count 3, 2+3 exceeds 4 and the copy throws.
    /// </summary>
    public void CopyTo(int index, peak.core.nodes.EnumerationEntryNode[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new System.ArgumentNullException("array");
      if (index < 0)
        throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new System.ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new System.ArgumentException("Number of elements to copy is too large.");
      // Uses getitemcopy, so each array slot receives a new wrapper around its own native copy
      // rather than a view into this list.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// The array is sized from Count, so a list of 0 elements gives an empty array and CopyTo
    /// writes nothing.
    /// </summary>
    public peak.core.nodes.EnumerationEntryNode[] ToArray() {
      peak.core.nodes.EnumerationEntryNode[] array = new peak.core.nodes.EnumerationEntryNode[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<peak.core.nodes.EnumerationEntryNode> System.Collections.Generic.IEnumerable<peak.core.nodes.EnumerationEntryNode>.GetEnumerator() {
      return new EnumerationEntryNodeCollectionEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new EnumerationEntryNodeCollectionEnumerator(this);
    }

    /// <summary>
    /// This public typed overload lets foreach over this class avoid the interface dispatch of the
    /// two explicit versions above.
    /// </summary>
    public EnumerationEntryNodeCollectionEnumerator GetEnumerator() {
      return new EnumerationEntryNodeCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class EnumerationEntryNodeCollectionEnumerator : System.Collections.IEnumerator
      , System.Collections.Generic.IEnumerator<peak.core.nodes.EnumerationEntryNode>
, System.IDisposable
    {
      /// <summary>
      /// The enumerator keeps a reference to the live list and reads it through the indexer; it
      /// takes no snapshot of the elements.
      /// </summary>
      private EnumerationEntryNodeCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Element count at construction; a later size change makes MoveNext return false and Reset
      /// throw.
      /// </summary>
      private int currentSize;

      public EnumerationEntryNodeCollectionEnumerator(EnumerationEntryNodeCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public peak.core.nodes.EnumerationEntryNode Current {
        // After a MoveNext that returns false, currentObject is null, so this getter throws
        // Collection modified rather than returning a stale element.
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (peak.core.nodes.EnumerationEntryNode)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// The count is read again on every step, so a change in size ends the enumeration early
      /// instead of reading past the end; with 3 elements, the fourth call fails on currentIndex+1
      /// &lt; size.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Uses the indexer, which goes through getitem, so each step wraps the native element in
          // a new object.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The position is cleared before the size check, so the enumerator is rewound even when the
      /// check then throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position and the cached element; the list itself is not disposed and
      /// remains usable.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    /// <summary>
    /// Allocates an empty native list that this wrapper owns; the collection-copying constructors
    /// chain to this one before adding their items.
    /// </summary>
    public EnumerationEntryNodeCollection() : this(vision_apiPINVOKE.new_std_EnumerationEntryNodeCollection__SWIG_0(), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Copies the list natively; a null other reaches the native side as a zero pointer via
    /// getCPtr.
    /// </summary>
    public EnumerationEntryNodeCollection(EnumerationEntryNodeCollection other) : this(vision_apiPINVOKE.new_std_EnumerationEntryNodeCollection__SWIG_1(EnumerationEntryNodeCollection.getCPtr(other)), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Clear(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Only the element's native handle is passed, so what is stored is decided by the native Add;
    /// the managed wrapper passed in is not kept.
    /// </summary>
    public void Add(peak.core.nodes.EnumerationEntryNode x) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Add(swigCPtr, peak.core.nodes.EnumerationEntryNode.getCPtr(x));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Private because Count exposes it as an int; the native result is an unsigned size.
    /// </summary>
    private uint size() {
      uint ret = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_size(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private bool empty() {
      bool ret = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_empty(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_capacity(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_reserve(swigCPtr, n);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The int is passed to native code unchecked; unlike the Capacity setter, no range check is
    /// done here.
    /// </summary>
    public EnumerationEntryNodeCollection(int capacity) : this(vision_apiPINVOKE.new_std_EnumerationEntryNodeCollection__SWIG_2(capacity), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Zero from native code yields null; otherwise the new wrapper is created as owner, so
    /// disposing it deletes that native copy.
    /// </summary>
    private peak.core.nodes.EnumerationEntryNode getitemcopy(int index) {
      global::System.IntPtr cPtr = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_getitemcopy(swigCPtr, index);
      peak.core.nodes.EnumerationEntryNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.EnumerationEntryNode(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Also wraps with ownership, like getitemcopy; the indexer and the enumerator both read
    /// elements through this method.
    /// </summary>
    private peak.core.nodes.EnumerationEntryNode getitem(int index) {
      global::System.IntPtr cPtr = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_getitem(swigCPtr, index);
      peak.core.nodes.EnumerationEntryNode ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.nodes.EnumerationEntryNode(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, peak.core.nodes.EnumerationEntryNode val) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_setitem(swigCPtr, index, peak.core.nodes.EnumerationEntryNode.getCPtr(val));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(EnumerationEntryNodeCollection values) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_AddRange(swigCPtr, EnumerationEntryNodeCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a new owning wrapper, or null when native code returns a zero pointer; range checks
    /// are left to native code and come back through the pending-exception check.
    /// </summary>
    public EnumerationEntryNodeCollection GetRange(int index, int count) {
      global::System.IntPtr cPtr = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_GetRange(swigCPtr, index, count);
      EnumerationEntryNodeCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new EnumerationEntryNodeCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, peak.core.nodes.EnumerationEntryNode x) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Insert(swigCPtr, index, peak.core.nodes.EnumerationEntryNode.getCPtr(x));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, EnumerationEntryNodeCollection values) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_InsertRange(swigCPtr, index, EnumerationEntryNodeCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_RemoveAt(swigCPtr, index);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_RemoveRange(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static, so no existing list is involved; the result is a new list that owns its memory,
    /// built by native code from the value and count.
    /// </summary>
    public static EnumerationEntryNodeCollection Repeat(peak.core.nodes.EnumerationEntryNode value, int count) {
      global::System.IntPtr cPtr = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Repeat(peak.core.nodes.EnumerationEntryNode.getCPtr(value), count);
      EnumerationEntryNodeCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new EnumerationEntryNodeCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Reverse__SWIG_0(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, EnumerationEntryNodeCollection values) {
      vision_apiPINVOKE.std_EnumerationEntryNodeCollection_SetRange(swigCPtr, index, EnumerationEntryNodeCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Matching is done by native code on the element handle, so whether two managed wrappers count
    /// as equal is decided there.
    /// </summary>
    public bool Contains(peak.core.nodes.EnumerationEntryNode value) {
      bool ret = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Contains(swigCPtr, peak.core.nodes.EnumerationEntryNode.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(peak.core.nodes.EnumerationEntryNode value) {
      int ret = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_IndexOf(swigCPtr, peak.core.nodes.EnumerationEntryNode.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(peak.core.nodes.EnumerationEntryNode value) {
      int ret = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_LastIndexOf(swigCPtr, peak.core.nodes.EnumerationEntryNode.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native result directly, which tells the caller whether an element was removed.
    /// </summary>
    public bool Remove(peak.core.nodes.EnumerationEntryNode value) {
      bool ret = vision_apiPINVOKE.std_EnumerationEntryNodeCollection_Remove(swigCPtr, peak.core.nodes.EnumerationEntryNode.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
