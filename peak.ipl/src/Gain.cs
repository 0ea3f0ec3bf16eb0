/*
 * Wraps a native gain object that holds a master gain and separate red, green and blue gains and
 * applies them to images. Ownership follows the handle-plus-flag scheme: Dispose or the finalizer
 * deletes an owned native object once, and swigRelease hands it to a new owner. Every setter and
 * getter is a single native call followed by a check that rethrows any pending native exception.
 * The Min and Max getters report whatever limits the native object returns.
 */
namespace peak {
namespace ipl {
using System;
using System.Runtime.InteropServices;

public class Gain : IDisposable {
  /// <summary>
  /// The HandleRef ties the native pointer to this wrapper so it stays reachable during each native
  /// call. It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native gain object. It is cleared first, so deletion
  /// happens only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Gain(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Gain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out by returning the live handle and then leaving obj disposed with a zero
  /// handle. Throws when obj does not own its object.
  /// </summary>
  public static HandleRef swigRelease(Gain obj) {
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

  ~Gain() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so that a Dispose racing the finalizer cannot delete twice. Unowned handles are only
  /// zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_Gain(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Gain() : this(libimgPINVOKE.new_peak_ipl_Gain__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes other by handle without releasing it, so other keeps its native object and stays
  /// usable. A null other becomes a zero handle.
  /// </summary>
  public Gain(Gain other) : this(libimgPINVOKE.new_peak_ipl_Gain__SWIG_1(Gain.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value goes straight to the native object, and no check against the Min and Max getters is
  /// made in managed code.
  /// </summary>
  public void SetMasterGainValue(float masterGainValue) {
    libimgPINVOKE.peak_ipl_Gain_SetMasterGainValue(swigCPtr, masterGainValue);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each getter queries the native object on every call rather than caching the value.
  /// </summary>
  public float MasterGainValue() {
    float ret = libimgPINVOKE.peak_ipl_Gain_MasterGainValue(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float MasterGainMin() {
    float ret = libimgPINVOKE.peak_ipl_Gain_MasterGainMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float MasterGainMax() {
    float ret = libimgPINVOKE.peak_ipl_Gain_MasterGainMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRedGainValue(float redGainValue) {
    libimgPINVOKE.peak_ipl_Gain_SetRedGainValue(swigCPtr, redGainValue);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public float RedGainValue() {
    float ret = libimgPINVOKE.peak_ipl_Gain_RedGainValue(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float RedGainMin() {
    float ret = libimgPINVOKE.peak_ipl_Gain_RedGainMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float RedGainMax() {
    float ret = libimgPINVOKE.peak_ipl_Gain_RedGainMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGreenGainValue(float greenGainValue) {
    libimgPINVOKE.peak_ipl_Gain_SetGreenGainValue(swigCPtr, greenGainValue);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public float GreenGainValue() {
    float ret = libimgPINVOKE.peak_ipl_Gain_GreenGainValue(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GreenGainMin() {
    float ret = libimgPINVOKE.peak_ipl_Gain_GreenGainMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GreenGainMax() {
    float ret = libimgPINVOKE.peak_ipl_Gain_GreenGainMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBlueGainValue(float blueGainValue) {
    libimgPINVOKE.peak_ipl_Gain_SetBlueGainValue(swigCPtr, blueGainValue);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public float BlueGainValue() {
    float ret = libimgPINVOKE.peak_ipl_Gain_BlueGainValue(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float BlueGainMin() {
    float ret = libimgPINVOKE.peak_ipl_Gain_BlueGainMin(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float BlueGainMax() {
    float ret = libimgPINVOKE.peak_ipl_Gain_BlueGainMax(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is passed to native code as its int value.
  /// </summary>
  public bool IsPixelFormatSupported(PixelFormatName pixelFormatName) {
    bool ret = libimgPINVOKE.peak_ipl_Gain_IsPixelFormatSupported(swigCPtr, (int)pixelFormatName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on the native image that image refers to, so the caller's Image sees the change and no
  /// new object is created.
  /// </summary>
  public void ProcessInPlace(Image image) {
    libimgPINVOKE.peak_ipl_Gain_ProcessInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new Image that owns its native result, and the caller disposes it. inputImage is
  /// only passed by handle and keeps its ownership.
  /// </summary>
  public Image Process(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_Gain_Process(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
}
