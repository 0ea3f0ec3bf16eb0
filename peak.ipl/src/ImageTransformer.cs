/*
 * Wraps a native image transformer that mirrors an Image vertically, horizontally or both, and
 * rotates it by a RotationAngle. Each operation comes in two forms: one returns a new owning
 * Image, and the InPlace form changes the image passed in. Each call passes swigCPtr and the
 * image's handle to libimgPINVOKE, then throws any exception pending in SWIGPendingException. Only
 * an owning wrapper, marked by swigCMemOwn, deletes the native transformer in Dispose or the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace peak {
namespace ipl {
public class ImageTransformer : IDisposable {
  /// <summary>
  /// Native transformer handle; it is reset to IntPtr.Zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native transformer; swigRelease clears it to pass
  /// ownership out.
  /// </summary>
  protected bool swigCMemOwn;

  internal ImageTransformer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageTransformer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the handle with ownership moved to the caller; this wrapper is disposed without
  /// deleting the native object. Throws when it does not own the object.
  /// </summary>
  public static HandleRef swigRelease(ImageTransformer obj) {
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

  ~ImageTransformer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs at most once per native object: after the first pass the handle is zero, and the owner
  /// flag is cleared before delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ImageTransformer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ImageTransformer() : this(libimgPINVOKE.new_peak_ipl_ImageTransformer__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImageTransformer(ImageTransformer other) : this(libimgPINVOKE.new_peak_ipl_ImageTransformer__SWIG_1(ImageTransformer.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image MirrorUpDown(Image inputImage) {
    // The returned Image owns its native image, and disposing it frees that image.
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDown(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image MirrorLeftRight(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_MirrorLeftRight(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Image MirrorUpDownLeftRight(Image inputImage) {
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDownLeftRight(swigCPtr, Image.getCPtr(inputImage)), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void MirrorUpDownInPlace(Image image) {
    // Works on the native image behind the given wrapper and returns nothing.
    libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDownInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MirrorLeftRightInPlace(Image image) {
    libimgPINVOKE.peak_ipl_ImageTransformer_MirrorLeftRightInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MirrorUpDownLeftRightInPlace(Image image) {
    libimgPINVOKE.peak_ipl_ImageTransformer_MirrorUpDownLeftRightInPlace(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public Image Rotate(Image inputImage, RotationAngle rotationAngle) {
    // The angle is passed as its ushort value, the enum's underlying type.
    Image ret = new Image(libimgPINVOKE.peak_ipl_ImageTransformer_Rotate(swigCPtr, Image.getCPtr(inputImage), (ushort)rotationAngle), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RotateInPlace(Image image, RotationAngle rotationAngle) {
    libimgPINVOKE.peak_ipl_ImageTransformer_RotateInPlace(swigCPtr, Image.getCPtr(image), (ushort)rotationAngle);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values are angles in degrees measured counterclockwise, so a clockwise quarter turn is stored
  /// as 360 − 90 = 270.
  /// </summary>
  public enum RotationAngle : ushort {
    Degree90Counterclockwise = 90,
    Degree90Clockwise = 270,
    Degree180 = 180
  }
}
}
}
