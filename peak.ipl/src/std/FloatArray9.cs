using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace std {

public class FloatArray9 : IDisposable, IEnumerable
, IEnumerable<float>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FloatArray9(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
    // cannot free the buffer while a call is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls receive a null pointer instead of this wrapper
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(FloatArray9 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FloatArray9() {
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
          libimgPINVOKE.delete_std_FloatArray9(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The array has a fixed size of nine, so the elements are written into its slots in order.
  /// Elements beyond the ninth are rejected by the native side.
  /// </summary>
  public FloatArray9(IEnumerable<float> c)
    : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    int index = 0;
    foreach (float element in c) {
      this.setitem(index++, element);
    }
  }

  public float this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  #region IEnumerable<float> Support
  IEnumerator<float> System.Collections.Generic.IEnumerable<float>.GetEnumerator() {
    return new FloatArray9Enumerator(this);
  }
  #endregion

  #region IEnumerable Support
  IEnumerator IEnumerable.GetEnumerator() {
    return new FloatArray9Enumerator(this);
  }
  #endregion

  public FloatArray9Enumerator GetEnumerator() {
    return new FloatArray9Enumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class FloatArray9Enumerator : IEnumerator
, IEnumerator<float>
  {
    private FloatArray9 collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public FloatArray9Enumerator(FloatArray9 collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public float Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (float)currentObject;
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

  public FloatArray9() : this(libimgPINVOKE.new_std_FloatArray9__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  private void setitem(int index, float val) {
    libimgPINVOKE.std_FloatArray9_setitem(swigCPtr, index, val);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = libimgPINVOKE.std_FloatArray9_size(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private float getitem(int index) {
    float ret = libimgPINVOKE.std_FloatArray9_getitem(swigCPtr, index);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
