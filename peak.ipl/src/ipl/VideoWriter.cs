/*
 * Wraps a native video writer: Open a file, optionally with an explicit container and encoder,
 * Append images, then Close. SetQueueSize sets the size of a queue within the bounds given by
 * QueueSizeRange. NumBuffersQueued, the two Wait methods and the frame counters report on the
 * writer's progress. Every call passes swigCPtr to libimgPINVOKE and rethrows any pending native
 * exception, and swigCMemOwn decides whether Dispose deletes the native writer.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;
using peak.ipl.container;
using peak.ipl.encoder;

public class VideoWriter : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native writer. The move constructor clears it on its source
  /// through swigRelease.
  /// </summary>
  protected bool swigCMemOwn;

  internal VideoWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VideoWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException if this wrapper does not own its writer. Otherwise it drops
  /// ownership, zeroes the handle through Dispose and returns the pointer.
  /// </summary>
  public static HandleRef swigRelease(VideoWriter obj) {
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

  ~VideoWriter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make Dispose delete the writer at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_VideoWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VideoWriter() : this(libimgPINVOKE.new_peak_ipl_VideoWriter__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes over other's native writer through swigRelease. other must own its memory or
  /// ApplicationException is thrown, and afterwards it holds a zero handle and must not be used. A
  /// null other passes a zero handle.
  /// </summary>
  public VideoWriter(VideoWriter other) : this(libimgPINVOKE.new_peak_ipl_VideoWriter__SWIG_1(VideoWriter.swigRelease(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsOpen() {
    bool ret = libimgPINVOKE.peak_ipl_VideoWriter_IsOpen(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Close() {
    libimgPINVOKE.peak_ipl_VideoWriter_Close(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Append(Image image) {
    libimgPINVOKE.peak_ipl_VideoWriter_Append(swigCPtr, Image.getCPtr(image));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public IEncoder Encoder() {
    // Encoder and Container create wrappers with ownership false, so disposing them never frees
    // the writer's own parts.
    IEncoder ret = libimgPINVOKE.InstantiateConcreteIEncoder(libimgPINVOKE.peak_ipl_VideoWriter_Encoder(swigCPtr), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IContainer Container() {
    IContainer ret = libimgPINVOKE.InstantiateConcreteIContainer(libimgPINVOKE.peak_ipl_VideoWriter_Container(swigCPtr), false);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumFramesEncoded() {
    ulong ret = libimgPINVOKE.peak_ipl_VideoWriter_NumFramesEncoded(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong NumFramesDropped() {
    ulong ret = libimgPINVOKE.peak_ipl_VideoWriter_NumFramesDropped(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong FileSize() {
    ulong ret = libimgPINVOKE.peak_ipl_VideoWriter_FileSize(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ResetFrameCounters() {
    libimgPINVOKE.peak_ipl_VideoWriter_ResetFrameCounters(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQueueSize(int queueSize) {
    // There is no managed range check. Test the value first with QueueSizeRange().InRange.
    libimgPINVOKE.peak_ipl_VideoWriter_SetQueueSize(swigCPtr, queueSize);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public int QueueSize() {
    int ret = libimgPINVOKE.peak_ipl_VideoWriter_QueueSize(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RangeInt32 QueueSizeRange() {
    // The returned range owns its native object and should be disposed.
    RangeInt32 ret = new RangeInt32(libimgPINVOKE.peak_ipl_VideoWriter_QueueSizeRange(swigCPtr), true);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int NumBuffersQueued() {
    int ret = libimgPINVOKE.peak_ipl_VideoWriter_NumBuffersQueued(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void WaitUntilFrameDone(int timeout_ms) {
    // The timeout is an int in milliseconds, as the parameter name says. What happens when it runs
    // out is decided in native code.
    libimgPINVOKE.peak_ipl_VideoWriter_WaitUntilFrameDone(swigCPtr, timeout_ms);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void WaitUntilQueueEmpty(int timeout_ms) {
    libimgPINVOKE.peak_ipl_VideoWriter_WaitUntilQueueEmpty(swigCPtr, timeout_ms);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Open(string fileName) {
    // This overload does not take a container or encoder; that choice is left to native code.
    libimgPINVOKE.peak_ipl_VideoWriter_Open__SWIG_0(swigCPtr, fileName);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Open(string fileName, IContainer container, IEncoder encoder) {
    // Container and encoder go through getCPtr, so their wrappers keep ownership of their native
    // objects.
    libimgPINVOKE.peak_ipl_VideoWriter_Open__SWIG_1(swigCPtr, fileName, IContainer.getCPtr(container), IEncoder.getCPtr(encoder));
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
