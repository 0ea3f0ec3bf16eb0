/*
 * Presents a native collection of PixelLine.Channel objects as a list-like .NET type. Elements
 * cross the boundary as native handles taken from Channel.getCPtr and come back as newly built
 * Channel wrappers. Each operation forwards to libimgPINVOKE and then rethrows any pending
 * exception raised during the native call. Reads take one of two routes that differ in the
 * ownership flag given to the wrapper. The indexer, and so the enumerator, uses getitem, which
 * passes false. CopyTo and ToArray use getitemcopy, which passes true. Dispose deletes the native
 * collection only while swigCMemOwn is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace std {

public class PixelLineChannelCollection : IDisposable, IEnumerable
, IEnumerable<peak.ipl.PixelLine.Channel>
 {
  /// <summary>
  /// Pointer to the native collection. It becomes a zero handle after Dispose or swigRelease.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native collection. Clearing it before Dispose is how
  /// swigRelease keeps the collection alive.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts a native pointer. The public constructors, GetRange and Repeat pass true.
  /// </summary>
  internal PixelLineChannelCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle for native calls that take a second collection.
  /// </summary>
  public static HandleRef getCPtr(PixelLineChannelCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases ownership to the caller and zeroes this wrapper's handle without deleting the
  /// collection. It throws if the memory was not owned, and null returns a zero handle.
  /// </summary>
  public static HandleRef swigRelease(PixelLineChannelCollection obj) {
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
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~PixelLineChannelCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make Dispose run its delete once, whether it is called
  /// explicitly, from the finalizer, or repeatedly.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_std_PixelLineChannelCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Appends each item to a fresh owned collection by passing its handle to Add. An element that is
  /// not a Channel throws InvalidCastException, and elements added before it are kept.
  /// </summary>
  public PixelLineChannelCollection(IEnumerable c)
    : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (peak.ipl.PixelLine.Channel element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Typed form of the constructor above. A null source throws after the empty native collection
  /// exists.
  /// </summary>
  public PixelLineChannelCollection(IEnumerable<peak.ipl.PixelLine.Channel> c)
    : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (peak.ipl.PixelLine.Channel element in c) {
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
  /// Getting goes through getitem, which passes false as the Channel ownership flag. Setting passes
  /// the value's handle to setitem. No index check is done in C#.
  /// </summary>
  public peak.ipl.PixelLine.Channel this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    // Rejects negative values and values below Count. For example, with Count 2, a value of 1
    // throws and 4 calls reserve(4).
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

  /// <summary>
  /// Narrows the native unsigned size to int.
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

  /// <summary>
  /// Forwards to the four-argument overload with the whole range.
  /// </summary>
  public void CopyTo(peak.ipl.PixelLine.Channel[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(peak.ipl.PixelLine.Channel[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Argument checks all run before the loop, so nothing is written on failure. For example,
  /// arrayIndex 3 with count 2 into a 4-slot array throws, because 3+2 &gt; 4. Each slot gets a
  /// wrapper from getitemcopy, which passes true as the ownership flag, unlike the indexer.
  /// </summary>
  public void CopyTo(int index, peak.ipl.PixelLine.Channel[] array, int arrayIndex, int count)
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
  /// Returns wrappers built by getitemcopy, so each array entry carries the ownership flag true.
  /// </summary>
  public peak.ipl.PixelLine.Channel[] ToArray() {
    peak.ipl.PixelLine.Channel[] array = new peak.ipl.PixelLine.Channel[this.Count];
    this.CopyTo(array);
    return array;
  }

  #region IEnumerable<peak.ipl.PixelLine.Channel> Support
  IEnumerator<peak.ipl.PixelLine.Channel> System.Collections.Generic.IEnumerable<peak.ipl.PixelLine.Channel>.GetEnumerator() {
    return new PixelLineChannelCollectionEnumerator(this);
  }
  #endregion

  #region IEnumerable Support
  IEnumerator IEnumerable.GetEnumerator() {
    return new PixelLineChannelCollectionEnumerator(this);
  }
  #endregion

  /// <summary>
  /// Returns the concrete enumerator type for foreach. The explicit interface versions create the
  /// same type.
  /// </summary>
  public PixelLineChannelCollectionEnumerator GetEnumerator() {
    return new PixelLineChannelCollectionEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class PixelLineChannelCollectionEnumerator : IEnumerator
, IEnumerator<peak.ipl.PixelLine.Channel>
  {
    private PixelLineChannelCollection collectionRef;
    /// <summary>
    /// Starts at -1 so Current throws before the first MoveNext.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the Channel wrapper from the last successful MoveNext. It is null after a failed
    /// MoveNext or a Reset.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count at construction. Only size changes are compared against it, so replacing an element
    /// through the indexer goes unnoticed.
    /// </summary>
    private int currentSize;

    public PixelLineChannelCollectionEnumerator(PixelLineChannelCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public peak.ipl.PixelLine.Channel Current {
      // Checks not started, then past the captured size, then a null element, in that order.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (peak.ipl.PixelLine.Channel)currentObject;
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
      // Stops, returning false rather than throwing, when the index would pass the end or when
      // Count no longer equals currentSize.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Uses the indexer, so Current yields a wrapper built by getitem with the ownership flag
        // false.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // IEnumerator
    public void Reset() {
      // The state is cleared first, so a thrown modification error still leaves the enumerator
      // rewound.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Clears the position only. The Channel wrapper it held is not disposed here.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// Chained to by the IEnumerable constructors. The native collection it creates is owned.
  /// </summary>
  public PixelLineChannelCollection() : this(libimgPINVOKE.new_std_PixelLineChannelCollection__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native copy of other. A null other is passed as a zero handle.
  /// </summary>
  public PixelLineChannelCollection(PixelLineChannelCollection other) : this(libimgPINVOKE.new_std_PixelLineChannelCollection__SWIG_1(PixelLineChannelCollection.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    libimgPINVOKE.std_PixelLineChannelCollection_Clear(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(peak.ipl.PixelLine.Channel x) {
    // Passes x by its native handle, not a managed reference.
    libimgPINVOKE.std_PixelLineChannelCollection_Add(swigCPtr, peak.ipl.PixelLine.Channel.getCPtr(x));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = libimgPINVOKE.std_PixelLineChannelCollection_size(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private bool empty() {
    bool ret = libimgPINVOKE.std_PixelLineChannelCollection_empty(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = libimgPINVOKE.std_PixelLineChannelCollection_capacity(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only from the Capacity setter after its range check.
  /// </summary>
  private void reserve(uint n) {
    libimgPINVOKE.std_PixelLineChannelCollection_reserve(swigCPtr, n);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int capacity goes to native unchecked, unlike the Capacity setter.
  /// </summary>
  public PixelLineChannelCollection(int capacity) : this(libimgPINVOKE.new_std_PixelLineChannelCollection__SWIG_2(capacity), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  private peak.ipl.PixelLine.Channel getitemcopy(int index) {
    // Wraps the returned pointer with the ownership flag true. CopyTo relies on this path.
    peak.ipl.PixelLine.Channel ret = new peak.ipl.PixelLine.Channel(libimgPINVOKE.std_PixelLineChannelCollection_getitemcopy(swigCPtr, index), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private peak.ipl.PixelLine.Channel getitem(int index) {
    // Wraps the returned pointer with the ownership flag false. The indexer and enumerator rely on
    // this path.
    peak.ipl.PixelLine.Channel ret = new peak.ipl.PixelLine.Channel(libimgPINVOKE.std_PixelLineChannelCollection_getitem(swigCPtr, index), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, peak.ipl.PixelLine.Channel val) {
    // Passes val's native handle along with the index.
    libimgPINVOKE.std_PixelLineChannelCollection_setitem(swigCPtr, index, peak.ipl.PixelLine.Channel.getCPtr(val));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(PixelLineChannelCollection values) {
    // values is passed by handle, and null becomes a zero handle.
    libimgPINVOKE.std_PixelLineChannelCollection_AddRange(swigCPtr, PixelLineChannelCollection.getCPtr(values));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer yields null. Otherwise the new wrapper owns the result. The wrapper is
  /// created before the pending check, so if that check throws, the wrapper is left to its
  /// finalizer.
  /// </summary>
  public PixelLineChannelCollection GetRange(int index, int count) {
    IntPtr cPtr = libimgPINVOKE.std_PixelLineChannelCollection_GetRange(swigCPtr, index, count);
    PixelLineChannelCollection ret = (cPtr == IntPtr.Zero) ? null : new PixelLineChannelCollection(cPtr, true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, peak.ipl.PixelLine.Channel x) {
    libimgPINVOKE.std_PixelLineChannelCollection_Insert(swigCPtr, index, peak.ipl.PixelLine.Channel.getCPtr(x));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, PixelLineChannelCollection values) {
    libimgPINVOKE.std_PixelLineChannelCollection_InsertRange(swigCPtr, index, PixelLineChannelCollection.getCPtr(values));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    libimgPINVOKE.std_PixelLineChannelCollection_RemoveAt(swigCPtr, index);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    libimgPINVOKE.std_PixelLineChannelCollection_RemoveRange(swigCPtr, index, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public static PixelLineChannelCollection Repeat(peak.ipl.PixelLine.Channel value, int count) {
    // Passes value's handle and count natively. The result gets the same null and ownership
    // handling as GetRange.
    IntPtr cPtr = libimgPINVOKE.std_PixelLineChannelCollection_Repeat(peak.ipl.PixelLine.Channel.getCPtr(value), count);
    PixelLineChannelCollection ret = (cPtr == IntPtr.Zero) ? null : new PixelLineChannelCollection(cPtr, true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    libimgPINVOKE.std_PixelLineChannelCollection_Reverse__SWIG_0(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes index and count straight through, with no C# range check.
  /// </summary>
  public void Reverse(int index, int count) {
    libimgPINVOKE.std_PixelLineChannelCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, PixelLineChannelCollection values) {
    libimgPINVOKE.std_PixelLineChannelCollection_SetRange(swigCPtr, index, PixelLineChannelCollection.getCPtr(values));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
