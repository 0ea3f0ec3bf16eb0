using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace std {

public class Point2DCollection : IDisposable, IEnumerable
, IEnumerable<peak.ipl.Point2D>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Point2DCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
    // cannot free the buffer while a call is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls receive a null pointer instead of this wrapper
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(Point2DCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point2DCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs from both Dispose and the finalizer. The lock and the reset to a zero handle turn any
  /// later call into a no-op, so the native object is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_std_Point2DCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty native collection and adds the elements one at a time.
  /// </summary>
  public Point2DCollection(IEnumerable<peak.ipl.Point2D> c)
    : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (peak.ipl.Point2D element in c) {
      this.Add(element);
    }
  }

  public peak.ipl.Point2D this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  #region IEnumerable<peak.ipl.Point2D> Support
  IEnumerator<peak.ipl.Point2D> System.Collections.Generic.IEnumerable<peak.ipl.Point2D>.GetEnumerator() {
    return new Point2DCollectionEnumerator(this);
  }
  #endregion

  #region IEnumerable Support
  IEnumerator IEnumerable.GetEnumerator() {
    return new Point2DCollectionEnumerator(this);
  }
  #endregion

  public Point2DCollectionEnumerator GetEnumerator() {
    return new Point2DCollectionEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class Point2DCollectionEnumerator : IEnumerator
, IEnumerator<peak.ipl.Point2D>
  {
    private Point2DCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public Point2DCollectionEnumerator(Point2DCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public peak.ipl.Point2D Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (peak.ipl.Point2D)currentObject;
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

    // IEnumerator
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public Point2DCollection() : this(libimgPINVOKE.new_std_Point2DCollection__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(peak.ipl.Point2D x) {
    // Passes the element's native handle; the collection stores its own copy.
    libimgPINVOKE.std_Point2DCollection_Add(swigCPtr, peak.ipl.Point2D.getCPtr(x));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = libimgPINVOKE.std_Point2DCollection_size(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private peak.ipl.Point2D getitem(int index) {
    // The returned wrapper does not own the element. It points into this collection's native
    // storage, so it must not be used after the collection is disposed.
    peak.ipl.Point2D ret = new peak.ipl.Point2D(libimgPINVOKE.std_Point2DCollection_getitem(swigCPtr, index), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
