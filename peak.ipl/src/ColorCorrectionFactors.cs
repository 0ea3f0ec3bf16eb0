/*
 * Wraps a native color correction factor object so managed code can create, read and change its
 * nine float factors. Each instance keeps a HandleRef to the native object and a flag saying
 * whether this wrapper must delete it, and Dispose, the finalizer and swigRelease all work through
 * that pair. Every constructor, property and method makes one native call and then checks for a
 * pending native exception. If one is pending, it is rethrown, so a native error surfaces as a
 * managed exception right after the call that caused it.
 */
namespace peak {
namespace ipl {
using System;
using System.Runtime.InteropServices;

public class ColorCorrectionFactors : IDisposable {
  /// <summary>
  /// Native object address. The HandleRef names this wrapper as its owner, so the garbage collector
  /// keeps the wrapper alive until a native call using the handle has returned. It is reset to a
  /// zero handle once the object is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Only Dispose(bool) acts
  /// on it, and it is cleared before the delete so deletion runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without calling into native code. The public constructors and
  /// Identity all create their instances through this constructor.
  /// </summary>
  internal ColorCorrectionFactors(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorCorrectionFactors obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native functions
    // as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object over to a new owner. The returned HandleRef still holds the pointer,
  /// while obj ends up disposed with a zero handle and can no longer be used. Throws
  /// ApplicationException if obj does not own its object, and a null obj gives a zero handle.
  /// </summary>
  public static HandleRef swigRelease(ColorCorrectionFactors obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Cleared before Dispose so that Dispose only zeroes the handle and does not delete the
      // object being handed over.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called, and frees an owned native object from the finalizer
  /// thread.
  /// </summary>
  ~ColorCorrectionFactors() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes Dispose against another Dispose or the finalizer, and the zero-handle
    // check makes repeated calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ColorCorrectionFactors(swigCPtr);
        }
        // Runs even when the object is not owned, so later calls see a zero handle rather than a
        // pointer another owner may free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The nine factors go to the native constructor in the parameter order shown, and the new
  /// wrapper owns the result.
  /// </summary>
  public ColorCorrectionFactors(float facRR, float facGR, float facBR, float facRG, float facGG, float facBG, float facRB, float facGB, float facBB) : this(libimgPINVOKE.new_peak_ipl_ColorCorrectionFactors__SWIG_0(facRR, facGR, facBR, facRG, facGG, facBG, facRB, facGB, facBB), true) {
    // The constructor chain has already completed at this point, so if this throws, the wrapper
    // already holds whatever pointer came back and is left to its finalizer.
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCorrectionFactors(std.FloatArray9 factors) : this(libimgPINVOKE.new_peak_ipl_ColorCorrectionFactors__SWIG_1(std.FloatArray9.getCPtr(factors)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorCorrectionFactors() : this(libimgPINVOKE.new_peak_ipl_ColorCorrectionFactors__SWIG_2(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes o's native object through swigRelease rather than reading it, so o is disposed
  /// afterwards. If o does not own its object, ApplicationException is thrown before the native
  /// call, and a null o passes a zero handle.
  /// </summary>
  public ColorCorrectionFactors(ColorCorrectionFactors o) : this(libimgPINVOKE.new_peak_ipl_ColorCorrectionFactors__SWIG_3(ColorCorrectionFactors.swigRelease(o)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper around the object the native Identity call produces.
  /// </summary>
  public static ColorCorrectionFactors Identity() {
    ColorCorrectionFactors ret = new ColorCorrectionFactors(libimgPINVOKE.peak_ipl_ColorCorrectionFactors_Identity(), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned FloatArray9 owns the native array it wraps and deletes it when disposed.
  /// </summary>
  public std.FloatArray9 AsArray() {
    std.FloatArray9 ret = new std.FloatArray9(libimgPINVOKE.peak_ipl_ColorCorrectionFactors_AsArray(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each factor property reads or writes the native field on every access, and nothing is cached
  /// in this wrapper.
  /// </summary>
  public float factorRR {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorRR_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorRR_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorGR {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorGR_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorGR_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorBR {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorBR_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorBR_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorRG {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorRG_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorRG_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorGG {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorGG_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorGG_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorBG {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorBG_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorBG_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorRB {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorRB_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorRB_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorGB {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorGB_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorGB_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float factorBB {
    set {
      libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorBB_set(swigCPtr, value);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = libimgPINVOKE.peak_ipl_ColorCorrectionFactors_factorBB_get(swigCPtr);
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
}
