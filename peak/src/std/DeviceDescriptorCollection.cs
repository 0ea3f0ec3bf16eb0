/*
 * Wraps a native list of peak.core.DeviceDescriptor objects, reached through a HandleRef, as a
 * .NET IList so managed code can index, enumerate, copy and edit it. Each operation passes the
 * handle to a vision_apiPINVOKE function and, as soon as that returns, rethrows any exception the
 * native side left pending, so errors surface at the call that caused them. The wrapper deletes
 * the native list on Dispose or finalization only while it owns it, and swigRelease hands that
 * ownership to the caller. Count and capacity are read from the native side on every access, and
 * the nested enumerator detects size changes by comparing against the count it saw when created.
 */
namespace std {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class DeviceDescriptorCollection : IDisposable, IEnumerable, IList<peak.core.DeviceDescriptor>, ICollection<peak.core.DeviceDescriptor>, IEnumerable<peak.core.DeviceDescriptor> {
        /// <summary>
        /// Handle to the native list, built with this wrapper as its owner object so the wrapper
        /// stays reachable during interop calls; replaced by a zero handle once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True while this wrapper is responsible for deleting the native list; Dispose and
        /// swigRelease clear it.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose will delete it;
        /// the public constructors, GetRange and Repeat all pass true.
        /// </summary>
        internal DeviceDescriptorCollection(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, which is what AddRange, InsertRange, SetRange and
        /// the copy constructor pass on when given null.
        /// </summary>
        public static HandleRef getCPtr(DeviceDescriptorCollection obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Requires ownership, otherwise throws ApplicationException. It clears the flag before
        /// calling Dispose, so Dispose only zeroes this wrapper's handle and leaves the native list
        /// alive, then returns the original handle for the caller to manage. A null argument yields
        /// a zero handle.
        /// </summary>
        public static HandleRef swigRelease(DeviceDescriptorCollection obj) {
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
        /// Runs only for wrappers never disposed, since Dispose suppresses finalization, and goes
        /// through the same guarded Dispose(bool).
        /// </summary>
        ~DeviceDescriptorCollection() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock keeps a finalizer and an explicit Dispose from both deleting. The zero-handle
        /// check makes repeated calls no-ops, and a non-owning wrapper only drops its handle.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        vision_apiPINVOKE.delete_std_DeviceDescriptorCollection(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

    /// <summary>
    /// Creates an empty native list through the parameterless constructor, then appends each
    /// element with Add; the foreach casts every element, so one that is not a DeviceDescriptor
    /// throws InvalidCastException.
    /// </summary>
    public DeviceDescriptorCollection(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new System.ArgumentNullException("c");
      foreach (peak.core.DeviceDescriptor element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Same filling loop for a typed sequence; a null sequence throws ArgumentNullException before
    /// any native call beyond creating the empty list.
    /// </summary>
    public DeviceDescriptorCollection(IEnumerable<peak.core.DeviceDescriptor> c) : this() {
      if (c == null)
        throw new System.ArgumentNullException("c");
      foreach (peak.core.DeviceDescriptor element in c) {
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

    /// <summary>
    /// Each get wraps the returned pointer in a new DeviceDescriptor marked as owner, so two reads
    /// of the same index give two distinct wrapper objects. Index checking is left to the native
    /// call and comes back through the pending-exception check.
    /// </summary>
    public peak.core.DeviceDescriptor this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The getter casts the native uint capacity to int. The setter rejects negatives and values
    /// below the current size: with 5 items, setting 3 throws ArgumentOutOfRangeException, while
    /// setting 10 calls reserve(10).
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < 0 || (uint)value < size())
          throw new System.ArgumentOutOfRangeException("Capacity");
        this.reserve((uint)value);
      }
    }

    public bool IsEmpty { get { return empty(); } }

    /// <summary>
    /// Native size is a uint, cast to int on each read.
    /// </summary>
    public int Count { get { return (int)size(); } }

    /// <summary>
    /// Reported as false; the only lock taken in this class is the one in Dispose.
    /// </summary>
    public bool IsSynchronized {
      get {
        return false;
      }
    }

    /// <summary>
    /// This overload and the next copy every item starting from position 0 of the collection,
    /// differing only in where writing starts in array.
    /// </summary>
    public void CopyTo(peak.core.DeviceDescriptor[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(peak.core.DeviceDescriptor[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// A failed check throws before any element is written. Example: with Count 4, index 2 and
    /// count 3 gives 5 &gt; 4 and throws ArgumentException; with arrayIndex 1 into an array of
    /// length 3, count 3 also fails since 4 &gt; 3. Elements are then fetched one at a time through
    /// getitemcopy.
    /// </summary>
    public void CopyTo(int index, peak.core.DeviceDescriptor[] array, int arrayIndex, int count)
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
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// Sizes the array from Count and fills it through CopyTo; an empty collection gives an empty
    /// array.
    /// </summary>
    public peak.core.DeviceDescriptor[] ToArray()
    {
      peak.core.DeviceDescriptor[] array = new peak.core.DeviceDescriptor[this.Count];
      this.CopyTo(array);
      return array;
    }

    System.Collections.Generic.IEnumerator<peak.core.DeviceDescriptor> System.Collections.Generic.IEnumerable<peak.core.DeviceDescriptor>.GetEnumerator() {
      return new DeviceDescriptorCollectionEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new DeviceDescriptorCollectionEnumerator(this);
    }

    /// <summary>
    /// The public overload returns the concrete enumerator so foreach binds to it directly; the two
    /// interface versions above build the same type.
    /// </summary>
    public DeviceDescriptorCollectionEnumerator GetEnumerator() {
      return new DeviceDescriptorCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class DeviceDescriptorCollectionEnumerator : System.Collections.IEnumerator
      , System.Collections.Generic.IEnumerator<peak.core.DeviceDescriptor>
    {
      /// <summary>
      /// The collection being walked; items are read back through its indexer.
      /// </summary>
      private DeviceDescriptorCollection collectionRef;
      /// <summary>
      /// -1 before the first MoveNext and after Reset or Dispose; otherwise the index of the last
      /// item fetched.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// The item fetched by the last successful MoveNext, set to null whenever a move fails.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count as seen at creation; any later change in Count stops MoveNext and makes Reset throw.
      /// </summary>
      private int currentSize;

      public DeviceDescriptorCollectionEnumerator(DeviceDescriptorCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public peak.core.DeviceDescriptor Current {
        // Checks run in order: not yet moved, index past the snapshot, then no fetched item. After
        // MoveNext returns false the index stays on the last valid item, so for 3 items it remains
        // 2 and a read fails on the null-object check.
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (peak.core.DeviceDescriptor)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Re-reads Count on every call and moves only if a next item exists and Count still equals
      /// the snapshot. With 3 items, calls one to three fetch indices 0, 1 and 2 and the fourth
      /// returns false; if an item is added meanwhile, Count 4 differs from 3 and the next call
      /// returns false.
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
      /// Rewinds before checking, then throws if Count changed; the snapshot is not refreshed, so
      /// after a size change MoveNext keeps returning false.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the collection itself is left untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    /// <summary>
    /// Creates an empty native list owned by this wrapper, and rethrows any native error from the
    /// construction.
    /// </summary>
    public DeviceDescriptorCollection() : this(vision_apiPINVOKE.new_std_DeviceDescriptorCollection__SWIG_0(), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes other's handle to the native constructor, a zero handle when other is null, and owns
    /// the resulting list.
    /// </summary>
    public DeviceDescriptorCollection(DeviceDescriptorCollection other) : this(vision_apiPINVOKE.new_std_DeviceDescriptorCollection__SWIG_1(DeviceDescriptorCollection.getCPtr(other)), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_Clear(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes the item's handle, or a zero handle for a null item.
    /// </summary>
    public void Add(peak.core.DeviceDescriptor x) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_Add(swigCPtr, peak.core.DeviceDescriptor.getCPtr(x));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This and the next three private helpers back Count, IsEmpty and both sides of Capacity.
    /// </summary>
    private uint size() {
      uint ret = vision_apiPINVOKE.std_DeviceDescriptorCollection_size(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private bool empty() {
      bool ret = vision_apiPINVOKE.std_DeviceDescriptorCollection_empty(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = vision_apiPINVOKE.std_DeviceDescriptorCollection_capacity(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_reserve(swigCPtr, n);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes capacity to the native constructor unchecked, whereas the Capacity setter rejects
    /// negatives itself.
    /// </summary>
    public DeviceDescriptorCollection(int capacity) : this(vision_apiPINVOKE.new_std_DeviceDescriptorCollection__SWIG_2(capacity), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Used by CopyTo; a zero pointer becomes null, anything else a new DeviceDescriptor that owns
    /// the pointer.
    /// </summary>
    private peak.core.DeviceDescriptor getitemcopy(int index) {
      IntPtr cPtr = vision_apiPINVOKE.std_DeviceDescriptorCollection_getitemcopy(swigCPtr, index);
      peak.core.DeviceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new peak.core.DeviceDescriptor(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private peak.core.DeviceDescriptor getitem(int index) {
      IntPtr cPtr = vision_apiPINVOKE.std_DeviceDescriptorCollection_getitem(swigCPtr, index);
      peak.core.DeviceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new peak.core.DeviceDescriptor(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, peak.core.DeviceDescriptor val) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_setitem(swigCPtr, index, peak.core.DeviceDescriptor.getCPtr(val));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(DeviceDescriptorCollection values) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_AddRange(swigCPtr, DeviceDescriptorCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A zero pointer becomes null; otherwise the range is returned as a new list owned by the
    /// returned wrapper. Bounds on index and count are checked only on the native side.
    /// </summary>
    public DeviceDescriptorCollection GetRange(int index, int count) {
      IntPtr cPtr = vision_apiPINVOKE.std_DeviceDescriptorCollection_GetRange(swigCPtr, index, count);
      DeviceDescriptorCollection ret = (cPtr == IntPtr.Zero) ? null : new DeviceDescriptorCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, peak.core.DeviceDescriptor x) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_Insert(swigCPtr, index, peak.core.DeviceDescriptor.getCPtr(x));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, DeviceDescriptorCollection values) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_InsertRange(swigCPtr, index, DeviceDescriptorCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_RemoveAt(swigCPtr, index);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_RemoveRange(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static, so no existing list is involved; value is passed by handle and the resulting list is
    /// owned by the returned wrapper.
    /// </summary>
    public static DeviceDescriptorCollection Repeat(peak.core.DeviceDescriptor value, int count) {
      IntPtr cPtr = vision_apiPINVOKE.std_DeviceDescriptorCollection_Repeat(peak.core.DeviceDescriptor.getCPtr(value), count);
      DeviceDescriptorCollection ret = (cPtr == IntPtr.Zero) ? null : new DeviceDescriptorCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_Reverse__SWIG_0(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, DeviceDescriptorCollection values) {
      vision_apiPINVOKE.std_DeviceDescriptorCollection_SetRange(swigCPtr, index, DeviceDescriptorCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This lookup and IndexOf, LastIndexOf and Remove pass the value's handle and return whatever
    /// the native side reports.
    /// </summary>
    public bool Contains(peak.core.DeviceDescriptor value) {
      bool ret = vision_apiPINVOKE.std_DeviceDescriptorCollection_Contains(swigCPtr, peak.core.DeviceDescriptor.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(peak.core.DeviceDescriptor value) {
      int ret = vision_apiPINVOKE.std_DeviceDescriptorCollection_IndexOf(swigCPtr, peak.core.DeviceDescriptor.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(peak.core.DeviceDescriptor value) {
      int ret = vision_apiPINVOKE.std_DeviceDescriptorCollection_LastIndexOf(swigCPtr, peak.core.DeviceDescriptor.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(peak.core.DeviceDescriptor value) {
      bool ret = vision_apiPINVOKE.std_DeviceDescriptorCollection_Remove(swigCPtr, peak.core.DeviceDescriptor.getCPtr(value));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
