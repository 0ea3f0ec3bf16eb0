/*
 * Base wrapper for native encoders that gives option access and the encoder type. Options are
 * read, written and range-queried through raw IntPtr buffers plus a count. The caller must provide
 * memory shaped as native code expects for the given EncoderOption, because no marshalling or size
 * checking happens here. MJPEGEncoder hands this class an upcast pointer.
 */
namespace peak.ipl.encoder {

using System;
using System.Runtime.InteropServices;

public class IEncoder : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Private, so a subclass keeps its own separate ownership flag for its own pointer.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IEncoder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEncoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEncoder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the native delete runs only while owned, and the handle is zeroed either way.
  /// There is no swigRelease, so ownership ends only here.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libimgPINVOKE.delete_peak_ipl_encoder_IEncoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The option crosses as its int value, and the uint result is returned unchanged.
  /// </summary>
  public uint GetOption(EncoderOption option, IntPtr value, uint count) {
    uint ret = libimgPINVOKE.peak_ipl_encoder_IEncoder_GetOption(swigCPtr, (int)option, value, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOption(EncoderOption option, IntPtr value, uint count) {
    libimgPINVOKE.peak_ipl_encoder_IEncoder_SetOption(swigCPtr, (int)option, value, count);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code fills the buffers behind min, max and inc.
  /// </summary>
  public void OptionRange(EncoderOption option, IntPtr min, IntPtr max, IntPtr inc) {
    libimgPINVOKE.peak_ipl_encoder_IEncoder_OptionRange(swigCPtr, (int)option, min, max, inc);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public EncoderType Type() {
    EncoderType ret = (EncoderType)libimgPINVOKE.peak_ipl_encoder_IEncoder_Type(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
