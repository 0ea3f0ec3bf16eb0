/*
 * Wraps a native list of double values, reached through a HandleRef, as a .NET IList<double> with
 * indexing, enumeration, copying, range edits and search. Unlike object lists, values cross the
 * boundary by value, so reads return copies of stored numbers and writes store the given number.
 * Every call forwards the handle to a vision_apiPINVOKE function and then rethrows any exception
 * left pending by the native side. Disposal deletes the native list only while this wrapper owns
 * it, and the nested enumerator stops once the list's size differs from the size it saw at
 * creation.
 */
namespace std {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class DoubleCollection : IDisposable, IEnumerable, IList<double>, ICollection<double>, IEnumerable<double> {
        /// <summary>
        /// Handle to the native list, owned by this wrapper object for interop reachability and
        /// replaced by a zero handle after disposal.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Decides whether Dispose deletes the native list; cleared by Dispose and by swigRelease.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing native pointer; GetRange, Repeat and the public constructors pass true
        /// so the wrapper owns what they create.
        /// </summary>
        internal DoubleCollection(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(DoubleCollection obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Throws ApplicationException unless this wrapper owns the list; it clears ownership first
        /// so the following Dispose zeroes the handle without deleting, and returns the original
        /// handle. Null yields a zero handle.
        /// </summary>
        public static HandleRef swigRelease(DoubleCollection obj) {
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

        ~DoubleCollection() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Locked so a finalizer and an explicit Dispose cannot both delete; the zero-handle check
        /// turns later calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        vision_apiPINVOKE.delete_std_DoubleCollection(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

    /// <summary>
    /// Starts from an empty native list and appends each element; the foreach unboxes to double, so
    /// a boxed int or any other type throws InvalidCastException.
    /// </summary>
    public DoubleCollection(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new System.ArgumentNullException("c");
      foreach (double element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Typed variant of the same loop; null throws ArgumentNullException.
    /// </summary>
    public DoubleCollection(IEnumerable<double> c) : this() {
      if (c == null)
        throw new System.ArgumentNullException("c");
      foreach (double element in c) {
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
    /// Reads return the stored number by value, so changing the returned value never changes the
    /// list; native failures, such as a bad index, come back through the pending-exception check.
    /// </summary>
    public double this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The setter rejects negatives and values below the current size; with 4 items, setting 2
    /// throws while setting 16 calls reserve(16).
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
    /// Native size is a uint cast to int on each read.
    /// </summary>
    public int Count { get { return (int)size(); } }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    /// <summary>
    /// Copies every item from position 0 into array starting at position 0.
    /// </summary>
    public void CopyTo(double[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(double[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before any write. Example: Count 5, index 3, count 2 passes
    /// because 5 is not above 5, while count 3 gives 6 and throws ArgumentException. Values are
    /// then read one by one through getitemcopy and stored with SetValue, which boxes each double.
    /// </summary>
    public void CopyTo(int index, double[] array, int arrayIndex, int count)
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
    /// Sizes the array from Count and fills it via CopyTo; an empty list gives a zero-length array.
    /// </summary>
    public double[] ToArray()
    {
      double[] array = new double[this.Count];
      this.CopyTo(array);
      return array;
    }

    System.Collections.Generic.IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator() {
      return new DoubleCollectionEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new DoubleCollectionEnumerator(this);
    }

    /// <summary>
    /// Returns the concrete enumerator type so foreach over a DoubleCollection binds to it without
    /// going through an interface.
    /// </summary>
    public DoubleCollectionEnumerator GetEnumerator() {
      return new DoubleCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class DoubleCollectionEnumerator : System.Collections.IEnumerator
      , System.Collections.Generic.IEnumerator<double>
    {
      private DoubleCollection collectionRef;
      private int currentIndex;
      /// <summary>
      /// Holds the current value as a boxed double, null before the first successful move and after
      /// a failed one.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count at creation, compared on every MoveNext and Reset.
      /// </summary>
      private int currentSize;

      public DoubleCollectionEnumerator(DoubleCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public double Current {
        // Order of checks: not started, past the snapshot, then no value. A successful MoveNext
        // always stores a boxed double here, so the unboxing cast only sees a double.
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (double)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Moves only if the next index is below the current Count and Count still equals the
      /// snapshot. For 2 items, calls fetch indices 0 and 1 and the third returns false; a Clear in
      /// between makes Count 0 and the next call returns false.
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
      /// Resets the position before comparing sizes, so it throws after rewinding when Count has
      /// changed.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    /// <summary>
    /// Creates an empty, owned native list and rethrows any native construction error.
    /// </summary>
    public DoubleCollection() : this(vision_apiPINVOKE.new_std_DoubleCollection__SWIG_0(), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Hands other's handle, or a zero handle for null, to the native constructor; the new list is
    /// owned here.
    /// </summary>
    public DoubleCollection(DoubleCollection other) : this(vision_apiPINVOKE.new_std_DoubleCollection__SWIG_1(DoubleCollection.getCPtr(other)), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      vision_apiPINVOKE.std_DoubleCollection_Clear(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The value is passed directly, so later changes to the caller's variable do not affect the
    /// list.
    /// </summary>
    public void Add(double x) {
      vision_apiPINVOKE.std_DoubleCollection_Add(swigCPtr, x);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Backs Count and the Capacity setter's lower bound.
    /// </summary>
    private uint size() {
      uint ret = vision_apiPINVOKE.std_DoubleCollection_size(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private bool empty() {
      bool ret = vision_apiPINVOKE.std_DoubleCollection_empty(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = vision_apiPINVOKE.std_DoubleCollection_capacity(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Only reached from the Capacity setter, after it has checked the value.
    /// </summary>
    private void reserve(uint n) {
      vision_apiPINVOKE.std_DoubleCollection_reserve(swigCPtr, n);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends capacity straight to the native constructor without the checks the Capacity setter
    /// makes.
    /// </summary>
    public DoubleCollection(int capacity) : this(vision_apiPINVOKE.new_std_DoubleCollection__SWIG_2(capacity), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Used by CopyTo, while the indexer uses getitem; both return the number by value.
    /// </summary>
    private double getitemcopy(int index) {
      double ret = vision_apiPINVOKE.std_DoubleCollection_getitemcopy(swigCPtr, index);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private double getitem(int index) {
      double ret = vision_apiPINVOKE.std_DoubleCollection_getitem(swigCPtr, index);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, double val) {
      vision_apiPINVOKE.std_DoubleCollection_setitem(swigCPtr, index, val);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(DoubleCollection values) {
      vision_apiPINVOKE.std_DoubleCollection_AddRange(swigCPtr, DoubleCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A zero pointer becomes null; otherwise the sublist is wrapped as owned by the returned
    /// object, with bounds checked natively.
    /// </summary>
    public DoubleCollection GetRange(int index, int count) {
      IntPtr cPtr = vision_apiPINVOKE.std_DoubleCollection_GetRange(swigCPtr, index, count);
      DoubleCollection ret = (cPtr == IntPtr.Zero) ? null : new DoubleCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, double x) {
      vision_apiPINVOKE.std_DoubleCollection_Insert(swigCPtr, index, x);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, DoubleCollection values) {
      vision_apiPINVOKE.std_DoubleCollection_InsertRange(swigCPtr, index, DoubleCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      vision_apiPINVOKE.std_DoubleCollection_RemoveAt(swigCPtr, index);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      vision_apiPINVOKE.std_DoubleCollection_RemoveRange(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static factory; the result is owned by the returned wrapper, or null when the native side
    /// returns a zero pointer.
    /// </summary>
    public static DoubleCollection Repeat(double value, int count) {
      IntPtr cPtr = vision_apiPINVOKE.std_DoubleCollection_Repeat(value, count);
      DoubleCollection ret = (cPtr == IntPtr.Zero) ? null : new DoubleCollection(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      vision_apiPINVOKE.std_DoubleCollection_Reverse__SWIG_0(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      vision_apiPINVOKE.std_DoubleCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, DoubleCollection values) {
      vision_apiPINVOKE.std_DoubleCollection_SetRange(swigCPtr, index, DoubleCollection.getCPtr(values));
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This lookup and the three below compare by the value passed, returning whatever result the
    /// native side reports.
    /// </summary>
    public bool Contains(double value) {
      bool ret = vision_apiPINVOKE.std_DoubleCollection_Contains(swigCPtr, value);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(double value) {
      int ret = vision_apiPINVOKE.std_DoubleCollection_IndexOf(swigCPtr, value);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(double value) {
      int ret = vision_apiPINVOKE.std_DoubleCollection_LastIndexOf(swigCPtr, value);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(double value) {
      bool ret = vision_apiPINVOKE.std_DoubleCollection_Remove(swigCPtr, value);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
