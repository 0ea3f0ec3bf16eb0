using System;
using System.Runtime.InteropServices;

partial class libimgPINVOKE {

  /// <summary>
  /// An explicit static constructor keeps the class from being beforefieldinit, so the helper
  /// fields of libimgPINVOKE.cs are initialized, and the callbacks registered, before the first native call.
  /// </summary>
  static libimgPINVOKE() {
  }

  /// <summary>
  /// Holds the exception that a native error callback recorded on this thread until the wrapper
  /// that made the call retrieves and throws it.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    private static int numExceptionsPending = 0;
    private static object exceptionsLock = new object();

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing a check and subsequent throw (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Wraps the encoder pointer as the class its native type names. A zero pointer yields null.
  /// </summary>
  public static peak.ipl.encoder.IEncoder InstantiateConcreteIEncoder(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero)
      return null;
    if (new peak.ipl.encoder.IEncoder(cPtr, false).Type() == peak.ipl.encoder.EncoderType.MJPEG)
      return new peak.ipl.encoder.MJPEGEncoder(cPtr, owner);
    return new peak.ipl.encoder.IEncoder(cPtr, owner);
  }

  /// <summary>
  /// Wraps the container pointer as the class its native type names. A zero pointer yields null.
  /// </summary>
  public static peak.ipl.container.IContainer InstantiateConcreteIContainer(IntPtr cPtr, bool owner) {
    if (cPtr == IntPtr.Zero)
      return null;
    if (new peak.ipl.container.IContainer(cPtr, false).Type() == peak.ipl.container.ContainerType.Avi)
      return new peak.ipl.container.AVIContainer(cPtr, owner);
    return new peak.ipl.container.IContainer(cPtr, owner);
  }
}
