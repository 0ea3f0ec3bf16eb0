/*
 * Wraps a native list of peak.core.System objects behind a managed list-like API, forwarding each
 * operation to a vision_apiPINVOKE call on the native pointer. Each instance keeps a HandleRef to
 * the native object and a flag saying whether it must delete that object; Dispose, the finalizer
 * and swigRelease all read and reset these two fields. After each native call, a pending native
 * exception is checked and rethrown in managed code. Enumeration goes through a nested enumerator
 * that reads elements by index and stops once the element count differs from the count taken at
 * its start.
 */
namespace std {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  public class SystemCollection : System.IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<peak.core.System> {
    /// <summary>
    /// Native pointer to the wrapped list; set to a zero handle after disposal, which makes later
    /// disposal a no-op.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native list; cleared before deletion so a second
    /// disposal cannot delete it twice.
    /// </summary>
    protected bool swigCMemOwn;

    internal SystemCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      // HandleRef ties this wrapper to the pointer so the wrapper stays reachable during a native
      // call that uses it.
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SystemCollection obj) {
      // A null collection maps to a zero handle, so native calls receive a null pointer instead of
      // a managed exception being thrown here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands ownership of the native list to the caller: the flag is cleared before Dispose, so
    /// Dispose only zeroes this wrapper's handle, and the returned HandleRef still carries the live
    /// pointer. It throws if this wrapper does not own the memory; a null argument yields a zero
    /// handle.
    /// </summary>
    public static HandleRef swigRelease(SystemCollection obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    /// <summary>
    /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
    /// </summary>
    ~SystemCollection() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock keeps an explicit Dispose and another Dispose call on the same object from both
    /// passing the zero-handle check at once. The native delete happens only when owned, but the
    /// handle is zeroed either way.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            vision_apiPINVOKE.delete_std_SystemCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Starts from an empty native list and appends each element; the foreach casts every item to
    /// peak.core.System, so an item of another type throws InvalidCastException partway through.
    /// </summary>
    public SystemCollection(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (peak.core.System element in c) {
        this.Add(element);
      }
    }

    public SystemCollection(System.Collections.Generic.IEnumerable<peak.core.System> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (peak.core.System element in c) {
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

    public peak.core.System this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Count and capacity come back as uint and are cast to int.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        // Negative values are rejected before the uint cast, which would otherwise turn them into
        // huge sizes; a value below Count is also rejected, e.g. with Count 5, setting 3 throws
        // while 10 reserves room for 10.
        if (value < 0 || (uint)value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public bool IsEmpty {
      get {
        return empty();
      }
    }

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

    /// <summary>
    /// Copies the whole collection to the start of the array.
    /// </summary>
    public void CopyTo(peak.core.System[] array) {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(peak.core.System[] array, int arrayIndex) {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before anything is written, so a failed call leaves the array
    /// untouched; e.g. with Count 4, index 2 and count 3 give 5 &gt; 4 and throw. Elements come
    /// from getitemcopy, not the indexer.
    /// </summary>
    public void CopyTo(int index, peak.core.System[] array, int arrayIndex, int count) {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// The array is sized from Count at the time of the call.
    /// </summary>
    public peak.core.System[] ToArray() {
      peak.core.System[] array = new peak.core.System[this.Count];
      this.CopyTo(array);
      return array;
    }

    System.Collections.Generic.IEnumerator<peak.core.System> IEnumerable<peak.core.System>.GetEnumerator() {
      return new SystemCollectionEnumerator(this);
    }

    System.Collections.IEnumerator IEnumerable.GetEnumerator() {
      return new SystemCollectionEnumerator(this);
    }

    /// <summary>
    /// The public overload returns the concrete enumerator type, so foreach over this class binds
    /// to it directly rather than through the interfaces.
    /// </summary>
    public SystemCollectionEnumerator GetEnumerator() {
      return new SystemCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class SystemCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<peak.core.System>, System.IDisposable {
      /// <summary>
      /// The collection being walked; this enumerator never disposes it.
      /// </summary>
      private SystemCollection collectionRef;
      /// <summary>
      /// -1 before the first MoveNext and after Reset or Dispose.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Element at currentIndex, or null once MoveNext has returned false.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count taken at construction; any later difference counts as modification.
      /// </summary>
      private int currentSize;

      public SystemCollectionEnumerator(SystemCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public peak.core.System Current {
        get {
          // The checks run in order: not started, past the end, then no current element.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // Reached when MoveNext failed because the count changed, or when the element read was
          // null.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (peak.core.System)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only when the next index is below the current Count and that Count still equals
      /// the snapshot; e.g. snapshot 3, then an Add makes Count 4, so MoveNext returns false and
      /// Current throws "Collection modified." The element is read through the indexer.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Position is cleared before the size check, so even when this throws the enumerator is back
      /// at its start.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the collection stays usable.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }


    /// <summary>
    /// Creates and owns a new empty native list.
    /// </summary>
    public SystemCollection() : this(vision_apiPINVOKE.new_std_SystemCollection__SWIG_0(), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a native copy of other; a null other is passed as a zero handle.
    /// </summary>
    public SystemCollection(SystemCollection other) : this(vision_apiPINVOKE.new_std_SystemCollection__SWIG_1(SystemCollection.getCPtr(other)), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      vision_apiPINVOKE.std_SystemCollection_Clear(swigCPtr);
      // Native code records an exception instead of unwinding through managed frames; this check
      // rethrows it once the call returns.
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(peak.core.System x) {
      vision_apiPINVOKE.std_SystemCollection_Add(swigCPtr, peak.core.System.getCPtr(x));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = vision_apiPINVOKE.std_SystemCollection_size(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private bool empty() {
      bool ret = vision_apiPINVOKE.std_SystemCollection_empty(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = vision_apiPINVOKE.std_SystemCollection_capacity(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      vision_apiPINVOKE.std_SystemCollection_reserve(swigCPtr, n);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The capacity goes to the native constructor as an int, with no managed range check here.
    /// </summary>
    public SystemCollection(int capacity) : this(vision_apiPINVOKE.new_std_SystemCollection__SWIG_2(capacity), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The returned pointer is wrapped as an owning object; a zero pointer becomes null.
    /// </summary>
    private peak.core.System getitemcopy(int index) {
      IntPtr cPtr = vision_apiPINVOKE.std_SystemCollection_getitemcopy(swigCPtr, index);
      peak.core.System ret = (cPtr == IntPtr.Zero) ? null : new peak.core.System(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Used by the indexer and the enumerator; it also wraps its result as owning, and a zero
    /// pointer becomes null.
    /// </summary>
    private peak.core.System getitem(int index) {
      IntPtr cPtr = vision_apiPINVOKE.std_SystemCollection_getitem(swigCPtr, index);
      peak.core.System ret = (cPtr == IntPtr.Zero) ? null : new peak.core.System(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, peak.core.System val) {
      vision_apiPINVOKE.std_SystemCollection_setitem(swigCPtr, index, peak.core.System.getCPtr(val));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(SystemCollection values) {
      vision_apiPINVOKE.std_SystemCollection_AddRange(swigCPtr, SystemCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a new collection that owns its native list, or null for a zero pointer.
    /// </summary>
    public SystemCollection GetRange(int index, int count) {
      IntPtr cPtr = vision_apiPINVOKE.std_SystemCollection_GetRange(swigCPtr, index, count);
      SystemCollection ret = (cPtr == IntPtr.Zero) ? null : new SystemCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Index arguments here and in the range methods below are not checked in managed code; an
    /// error raised natively surfaces through the pending-exception check.
    /// </summary>
    public void Insert(int index, peak.core.System x) {
      vision_apiPINVOKE.std_SystemCollection_Insert(swigCPtr, index, peak.core.System.getCPtr(x));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, SystemCollection values) {
      vision_apiPINVOKE.std_SystemCollection_InsertRange(swigCPtr, index, SystemCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      vision_apiPINVOKE.std_SystemCollection_RemoveAt(swigCPtr, index);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      vision_apiPINVOKE.std_SystemCollection_RemoveRange(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static, so it needs no instance; the result owns its native list.
    /// </summary>
    public static SystemCollection Repeat(peak.core.System value, int count) {
      IntPtr cPtr = vision_apiPINVOKE.std_SystemCollection_Repeat(peak.core.System.getCPtr(value), count);
      SystemCollection ret = (cPtr == IntPtr.Zero) ? null : new SystemCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      vision_apiPINVOKE.std_SystemCollection_Reverse__SWIG_0(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      vision_apiPINVOKE.std_SystemCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// values is passed as its native pointer, so a null values becomes a zero handle.
    /// </summary>
    public void SetRange(int index, SystemCollection values) {
      vision_apiPINVOKE.std_SystemCollection_SetRange(swigCPtr, index, SystemCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
