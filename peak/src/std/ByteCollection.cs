namespace std {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Wraps a native list of bytes as a call returns it. Values cross P/Invoke by value, so reading
  /// an item builds no wrapper object.
  /// </summary>
  public class ByteCollection : System.IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<byte> {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ByteCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ByteCollection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ByteCollection() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            vision_apiPINVOKE.delete_std_ByteCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Copies the bytes into a new native list, in enumeration order, for the calls that take one
    /// (Write).
    /// </summary>
    public ByteCollection(System.Collections.Generic.IEnumerable<byte> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (byte element in c) {
        this.Add(element);
      }
    }

    public ByteCollection() : this(vision_apiPINVOKE.new_std_ByteCollection__SWIG_0(), true) {
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(byte x) {
      vision_apiPINVOKE.std_ByteCollection_Add(swigCPtr, x);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
    }

    public byte this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    System.Collections.Generic.IEnumerator<byte> IEnumerable<byte>.GetEnumerator() {
      return new ByteCollectionEnumerator(this);
    }

    System.Collections.IEnumerator IEnumerable.GetEnumerator() {
      return new ByteCollectionEnumerator(this);
    }

    public ByteCollectionEnumerator GetEnumerator() {
      return new ByteCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ByteCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<byte>, System.IDisposable {
      private ByteCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public ByteCollectionEnumerator(ByteCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public byte Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (byte)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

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

    private uint size() {
      uint ret = vision_apiPINVOKE.std_ByteCollection_size(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private byte getitem(int index) {
      byte ret = vision_apiPINVOKE.std_ByteCollection_getitem(swigCPtr, index);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}
