/*
 * Presents a native collection of PixelFormatName values as a list-like .NET type. The native
 * pointer is held in swigCPtr, and each element crosses the boundary as its int value. Every
 * operation forwards to a libimgPINVOKE function and then checks SWIGPendingException.Pending, so
 * an exception raised during the native call is rethrown in C# once the call returns. Count,
 * Capacity and the indexer use the private size, capacity, getitem and setitem helpers, and
 * CopyTo, ToArray and the nested enumerator are built on top of those. Whether Dispose frees the
 * native memory depends on swigCMemOwn, which swigRelease can hand over to a caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace std {

public class PixelFormatCollection : IDisposable, IEnumerable
, IEnumerable<peak.ipl.PixelFormatName>
 {
  /// <summary>
  /// Pointer to the native collection behind this wrapper. Dispose resets it to a zero handle,
  /// after which getCPtr returns that zero handle for this object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native collection. Dispose and swigRelease both clear
  /// it, so the delete call runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. The public constructors, GetRange and Repeat pass true, so
  /// the wrapper frees what it received.
  /// </summary>
  internal PixelFormatCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls that take another collection (copy
  /// constructor, AddRange, InsertRange, SetRange) get a zero pointer instead of a managed null.
  /// </summary>
  public static HandleRef getCPtr(PixelFormatCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared before Dispose runs, so the native
  /// collection survives while this wrapper's handle is zeroed. It throws when the wrapper does not
  /// own the memory, and a null argument yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(PixelFormatCollection obj) {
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
  /// Finalizer path for a wrapper that was never disposed explicitly. Dispose(bool) treats false
  /// and true the same way.
  /// </summary>
  ~PixelFormatCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Finalization is suppressed because the native collection has already been released or
    // detached.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps an explicit Dispose and the finalizer from both deleting. A zero handle makes
  /// repeat calls do nothing, and a non-owning wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_std_PixelFormatCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates an empty owned collection through this() and then appends each item in order. The
  /// foreach cast throws InvalidCastException on the first element that is not a PixelFormatName,
  /// and elements added before it stay in the collection.
  /// </summary>
  public PixelFormatCollection(IEnumerable c)
    : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (peak.ipl.PixelFormatName element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Typed form of the constructor above. A null source throws only after this() has already
  /// created the empty native collection.
  /// </summary>
  public PixelFormatCollection(IEnumerable<peak.ipl.PixelFormatName> c)
    : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (peak.ipl.PixelFormatName element in c) {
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
  /// No index check happens in C#. The index goes straight to the native getitem or setitem.
  /// </summary>
  public peak.ipl.PixelFormatName this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    // Narrows the native unsigned capacity to int, as Count does with size.
    get {
      return (int)capacity();
    }
    // Rejects negatives and any value below Count. For example, with Count 5, a value of 3 throws,
    // while 8 calls reserve(8). The short-circuit means the uint cast only sees non-negative
    // values.
    set {
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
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
  /// Copies all Count elements starting at array index 0. All validation happens in the
  /// four-argument overload.
  /// </summary>
  public void CopyTo(peak.ipl.PixelFormatName[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(peak.ipl.PixelFormatName[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is validated before anything is written, so a failure leaves array unchanged.
  /// For example, index 2 with count 3 on a Count of 4 throws, because 2+3 &gt; 4. Elements are
  /// read one native getitemcopy call at a time.
  /// </summary>
  public void CopyTo(int index, peak.ipl.PixelFormatName[] array, int arrayIndex, int count)
  {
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
  /// The array is sized from Count before copying. If the collection grows before CopyTo re-reads
  /// Count, the arrayIndex+count &gt; array.Length check throws.
  /// </summary>
  public peak.ipl.PixelFormatName[] ToArray() {
    peak.ipl.PixelFormatName[] array = new peak.ipl.PixelFormatName[this.Count];
    this.CopyTo(array);
    return array;
  }

  #region IEnumerable<peak.ipl.PixelFormatName> Support
  IEnumerator<peak.ipl.PixelFormatName> System.Collections.Generic.IEnumerable<peak.ipl.PixelFormatName>.GetEnumerator() {
    return new PixelFormatCollectionEnumerator(this);
  }
  #endregion

  #region IEnumerable Support
  IEnumerator IEnumerable.GetEnumerator() {
    return new PixelFormatCollectionEnumerator(this);
  }
  #endregion

  /// <summary>
  /// Returns the concrete enumerator type, so foreach over a PixelFormatCollection variable binds
  /// to it directly. Both explicit interface versions create the same type.
  /// </summary>
  public PixelFormatCollectionEnumerator GetEnumerator() {
    return new PixelFormatCollectionEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class PixelFormatCollectionEnumerator : IEnumerator
, IEnumerator<peak.ipl.PixelFormatName>
  {
    private PixelFormatCollection collectionRef;
    /// <summary>
    /// Holds -1 until the first successful MoveNext.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Boxed current element. It is null after a failed MoveNext or a Reset, which Current reports
    /// as a modification.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction. MoveNext and Reset compare against it to notice size
    /// changes.
    /// </summary>
    private int currentSize;

    public PixelFormatCollectionEnumerator(PixelFormatCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public peak.ipl.PixelFormatName Current {
      // Checks run in order: not started, then past the captured size, then a null element.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (peak.ipl.PixelFormatName)currentObject;
      }
    }

    // IEnumerator
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // IEnumerator
    public bool MoveNext() {
      // Re-reads Count on every step. A size different from currentSize makes MoveNext return
      // false instead of throwing, so adding an element inside a foreach ends the loop early.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, which uses getitem, not getitemcopy.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // IEnumerator
    public void Reset() {
      // Rewinds before checking, so even when it throws, the enumerator is back in its start
      // state.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position. The collection reference and the native collection are untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// The IEnumerable constructors chain here. The new native collection is owned by this wrapper.
  /// </summary>
  public PixelFormatCollection() : this(libimgPINVOKE.new_std_PixelFormatCollection__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies other natively. A null other arrives as a zero handle through getCPtr.
  /// </summary>
  public PixelFormatCollection(PixelFormatCollection other) : this(libimgPINVOKE.new_std_PixelFormatCollection__SWIG_1(PixelFormatCollection.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    libimgPINVOKE.std_PixelFormatCollection_Clear(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(peak.ipl.PixelFormatName x) {
    // The element is passed as its int value, and getitem and getitemcopy cast the returned int
    // back.
    libimgPINVOKE.std_PixelFormatCollection_Add(swigCPtr, (int)x);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = libimgPINVOKE.std_PixelFormatCollection_size(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private bool empty() {
    bool ret = libimgPINVOKE.std_PixelFormatCollection_empty(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = libimgPINVOKE.std_PixelFormatCollection_capacity(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached only from the Capacity setter, which has already rejected values below the current
  /// size.
  /// </summary>
  private void reserve(uint n) {
    libimgPINVOKE.std_PixelFormatCollection_reserve(swigCPtr, n);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the Capacity setter, this constructor does no range check in C#. The int goes straight
  /// to the native call.
  /// </summary>
  public PixelFormatCollection(int capacity) : this(libimgPINVOKE.new_std_PixelFormatCollection__SWIG_2(capacity), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo, while the indexer uses getitem. Both cast the native int back to
  /// PixelFormatName.
  /// </summary>
  private peak.ipl.PixelFormatName getitemcopy(int index) {
    int ret = libimgPINVOKE.std_PixelFormatCollection_getitemcopy(swigCPtr, index);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return (peak.ipl.PixelFormatName)ret;
  }

  private peak.ipl.PixelFormatName getitem(int index) {
    int ret = libimgPINVOKE.std_PixelFormatCollection_getitem(swigCPtr, index);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return (peak.ipl.PixelFormatName)ret;
  }

  private void setitem(int index, peak.ipl.PixelFormatName val) {
    libimgPINVOKE.std_PixelFormatCollection_setitem(swigCPtr, index, (int)val);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(PixelFormatCollection values) {
    libimgPINVOKE.std_PixelFormatCollection_AddRange(swigCPtr, PixelFormatCollection.getCPtr(values));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native result becomes null. Otherwise the new wrapper owns the returned collection. The
  /// pointer is wrapped before the pending check, so a thrown exception leaves that wrapper to its
  /// finalizer.
  /// </summary>
  public PixelFormatCollection GetRange(int index, int count) {
    IntPtr cPtr = libimgPINVOKE.std_PixelFormatCollection_GetRange(swigCPtr, index, count);
    PixelFormatCollection ret = (cPtr == IntPtr.Zero) ? null : new PixelFormatCollection(cPtr, true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, peak.ipl.PixelFormatName x) {
    libimgPINVOKE.std_PixelFormatCollection_Insert(swigCPtr, index, (int)x);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, PixelFormatCollection values) {
    libimgPINVOKE.std_PixelFormatCollection_InsertRange(swigCPtr, index, PixelFormatCollection.getCPtr(values));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    libimgPINVOKE.std_PixelFormatCollection_RemoveAt(swigCPtr, index);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    libimgPINVOKE.std_PixelFormatCollection_RemoveRange(swigCPtr, index, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public static PixelFormatCollection Repeat(peak.ipl.PixelFormatName value, int count) {
    IntPtr cPtr = libimgPINVOKE.std_PixelFormatCollection_Repeat((int)value, count);
    // Same null and ownership handling as GetRange.
    PixelFormatCollection ret = (cPtr == IntPtr.Zero) ? null : new PixelFormatCollection(cPtr, true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    libimgPINVOKE.std_PixelFormatCollection_Reverse__SWIG_0(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    libimgPINVOKE.std_PixelFormatCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, PixelFormatCollection values) {
    libimgPINVOKE.std_PixelFormatCollection_SetRange(swigCPtr, index, PixelFormatCollection.getCPtr(values));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
