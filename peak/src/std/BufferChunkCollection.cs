namespace std {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Wraps a native list of buffer chunks as a call returns it. Reading is all that is offered: Count,
  /// the indexer and enumeration; each read wraps the element as owned, so it is a separate wrapper.
  /// </summary>
  public class BufferChunkCollection : System.IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<peak.core.BufferChunk> {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal BufferChunkCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(BufferChunkCollection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~BufferChunkCollection() {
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
            vision_apiPINVOKE.delete_std_BufferChunkCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public peak.core.BufferChunk this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    System.Collections.Generic.IEnumerator<peak.core.BufferChunk> IEnumerable<peak.core.BufferChunk>.GetEnumerator() {
      return new BufferChunkCollectionEnumerator(this);
    }

    System.Collections.IEnumerator IEnumerable.GetEnumerator() {
      return new BufferChunkCollectionEnumerator(this);
    }

    public BufferChunkCollectionEnumerator GetEnumerator() {
      return new BufferChunkCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class BufferChunkCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<peak.core.BufferChunk>, System.IDisposable {
      private BufferChunkCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public BufferChunkCollectionEnumerator(BufferChunkCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public peak.core.BufferChunk Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (peak.core.BufferChunk)currentObject;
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
      uint ret = vision_apiPINVOKE.std_BufferChunkCollection_size(swigCPtr);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private peak.core.BufferChunk getitem(int index) {
      global::System.IntPtr cPtr = vision_apiPINVOKE.std_BufferChunkCollection_getitem(swigCPtr, index);
      peak.core.BufferChunk ret = (cPtr == global::System.IntPtr.Zero) ? null : new peak.core.BufferChunk(cPtr, true);
      if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}
