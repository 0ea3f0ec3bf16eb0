/*
 * Saves Image objects to files through static native calls. There are writers for BMP, PNG, JPG
 * and RAW plus a general Write, each taking a file path and the image's handle. The PNG and JPG
 * writers also have overloads that take a parameter object, whose Quality property reads and
 * writes its native counterpart directly. Callers build a PNGParameter or JPEGParameter, set
 * Quality, pass it in and dispose it afterwards. The image and parameter stay owned by their own
 * wrappers, and an ImageWriter instance can only be built internally.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class ImageWriter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same handoff as the other wrappers: refused when not owned; otherwise ownership is cleared
  /// before Dispose so the pointer is returned intact.
  /// </summary>
  public static HandleRef swigRelease(ImageWriter obj) {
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

  ~ImageWriter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native writer only while owned. The zero-handle test makes repeated calls from
  /// Dispose and the finalizer harmless.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_ImageWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// filePath goes to native code unchanged, with no path checks here. An error the native side
  /// records is rethrown by the following check.
  /// </summary>
  public static void WriteAsBMP(string filePath, Image imageToSave) {
    libimgPINVOKE.peak_ipl_ImageWriter_WriteAsBMP(filePath, Image.getCPtr(imageToSave));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null parameter becomes a zero handle through getCPtr. Use the two-argument overload when no
  /// parameter object is wanted.
  /// </summary>
  public static void WriteAsPNG(string filePath, Image imageToSave, PNGParameter parameter) {
    libimgPINVOKE.peak_ipl_ImageWriter_WriteAsPNG__SWIG_0(filePath, Image.getCPtr(imageToSave), PNGParameter.getCPtr(parameter));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses a separate native entry point from the parameter overload, and no PNGParameter is created
  /// on this side.
  /// </summary>
  public static void WriteAsPNG(string filePath, Image imageToSave) {
    libimgPINVOKE.peak_ipl_ImageWriter_WriteAsPNG__SWIG_1(filePath, Image.getCPtr(imageToSave));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// parameter is borrowed for the call only, and its wrapper keeps ownership. If it was disposed
  /// beforehand, a zero handle is sent.
  /// </summary>
  public static void WriteAsJPG(string filePath, Image imageToSave, JPEGParameter parameter) {
    libimgPINVOKE.peak_ipl_ImageWriter_WriteAsJPG__SWIG_0(filePath, Image.getCPtr(imageToSave), JPEGParameter.getCPtr(parameter));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void WriteAsJPG(string filePath, Image imageToSave) {
    libimgPINVOKE.peak_ipl_ImageWriter_WriteAsJPG__SWIG_1(filePath, Image.getCPtr(imageToSave));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void WriteAsRAW(string filePath, Image imageToSave) {
    libimgPINVOKE.peak_ipl_ImageWriter_WriteAsRAW(filePath, Image.getCPtr(imageToSave));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No format is selected on this side; only the path and the image handle are passed.
  /// </summary>
  public static void Write(string filePath, Image imageToSave) {
    libimgPINVOKE.peak_ipl_ImageWriter_Write(filePath, Image.getCPtr(imageToSave));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }
  /// <summary>
  /// Owning wrapper for a native PNG settings object. Only Quality is exposed, and each get or set
  /// goes straight to the native field with no cached copy.
  /// </summary>
  public class PNGParameter : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal PNGParameter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(PNGParameter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Refuses release when not owned; otherwise it clears the flag so the following Dispose leaves
    /// the native settings alive for the new owner.
    /// </summary>
    public static HandleRef swigRelease(PNGParameter obj) {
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

    ~PNGParameter() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes the native settings at most once, under a lock, and then zeroes the handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libimgPINVOKE.delete_peak_ipl_ImageWriter_PNGParameter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Creates and owns a fresh native settings object; its starting Quality comes from the native
    /// side.
    /// </summary>
    public PNGParameter() : this(libimgPINVOKE.new_peak_ipl_ImageWriter_PNGParameter(), true) {
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Any uint is accepted here, with no range check in the wrapper before the native set.
    /// </summary>
    public uint Quality {
      set {
        libimgPINVOKE.peak_ipl_ImageWriter_PNGParameter_Quality_set(swigCPtr, value);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = libimgPINVOKE.peak_ipl_ImageWriter_PNGParameter_Quality_get(swigCPtr);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

  /// <summary>
  /// Same pattern as PNGParameter but bound to the JPEG settings object and its own delete call.
  /// The two are not interchangeable, because each getCPtr takes only its own type.
  /// </summary>
  public class JPEGParameter : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal JPEGParameter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(JPEGParameter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public static HandleRef swigRelease(JPEGParameter obj) {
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

    ~JPEGParameter() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Deletes only while owned, so a wrapper built with cMemoryOwn false never frees the native
    /// settings.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libimgPINVOKE.delete_peak_ipl_ImageWriter_JPEGParameter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public JPEGParameter() : this(libimgPINVOKE.new_peak_ipl_ImageWriter_JPEGParameter(), true) {
      if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// As with PNGParameter, the value is sent unchecked and read back fresh on every get.
    /// </summary>
    public uint Quality {
      set {
        libimgPINVOKE.peak_ipl_ImageWriter_JPEGParameter_Quality_set(swigCPtr, value);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = libimgPINVOKE.peak_ipl_ImageWriter_JPEGParameter_Quality_get(swigCPtr);
        if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}

}
