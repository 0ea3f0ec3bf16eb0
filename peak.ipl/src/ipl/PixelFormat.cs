/*
 * Wraps a native pixel-format object and answers questions about it with one native call each on
 * the held handle. These cover its name, channel count, significant and storage bit widths,
 * maximum channel value, byte order, packing, Bayer, YUV, 3D-coordinate and float status, and
 * storage size for a pixel count. It can be built empty, from a PixelFormatName, or as a copy of
 * another wrapper, and each public constructor owns the native object it creates. Enum answers
 * arrive as native integers cast to PixelFormatName, Endianness or BayerPattern, so an integer
 * outside those enums casts without error. A pending native exception is rethrown before any
 * result is returned.
 */
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public class PixelFormat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether disposal deletes it. The
  /// public constructors below pass true.
  /// </summary>
  internal PixelFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so it reaches native code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(PixelFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership: it clears the flag so Dispose only zeroes the handle, then returns the
  /// still-valid pointer. It throws when this wrapper does not own the memory.
  /// </summary>
  public static HandleRef swigRelease(PixelFormat obj) {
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

  ~PixelFormat() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Serialized by the lock. The native delete runs only while ownership is set, and the handle is
  /// zeroed either way, so repeated calls are no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libimgPINVOKE.delete_peak_ipl_PixelFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a native format without naming one.
  /// </summary>
  public PixelFormat() : this(libimgPINVOKE.new_peak_ipl_PixelFormat__SWIG_0(), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The name is passed to native code as its int value.
  /// </summary>
  public PixelFormat(PixelFormatName name) : this(libimgPINVOKE.new_peak_ipl_PixelFormat__SWIG_1((int)name), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr turns a null argument into a zero handle before the native copy call.
  /// </summary>
  public PixelFormat(PixelFormat other) : this(libimgPINVOKE.new_peak_ipl_PixelFormat__SWIG_2(PixelFormat.getCPtr(other)), true) {
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
  }

  public string Name() {
    string ret = libimgPINVOKE.peak_ipl_PixelFormat_Name(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PixelFormatName PixelFormatName() {
    PixelFormatName ret = (PixelFormatName)libimgPINVOKE.peak_ipl_PixelFormat_PixelFormatName(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each bit-width query below is answered by native code and returned unchanged as uint.
  /// </summary>
  public uint NumSignificantBitsPerChannel() {
    uint ret = libimgPINVOKE.peak_ipl_PixelFormat_NumSignificantBitsPerChannel(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumStorageBitsPerChannel() {
    uint ret = libimgPINVOKE.peak_ipl_PixelFormat_NumStorageBitsPerChannel(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumChannels() {
    uint ret = libimgPINVOKE.peak_ipl_PixelFormat_NumChannels(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint MaximumValuePerChannel() {
    uint ret = libimgPINVOKE.peak_ipl_PixelFormat_MaximumValuePerChannel(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumSignificantBitsPerPixel() {
    uint ret = libimgPINVOKE.peak_ipl_PixelFormat_NumSignificantBitsPerPixel(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint NumStorageBitsPerPixel() {
    uint ret = libimgPINVOKE.peak_ipl_PixelFormat_NumStorageBitsPerPixel(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Endianness Endianness() {
    Endianness ret = (Endianness)libimgPINVOKE.peak_ipl_PixelFormat_Endianness(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pixel count and result are ulong, so large frame sizes pass through without 32-bit
  /// truncation. The size is computed natively from this format.
  /// </summary>
  public ulong CalculateStorageSizeOfPixels(ulong numPixels) {
    ulong ret = libimgPINVOKE.peak_ipl_PixelFormat_CalculateStorageSizeOfPixels(swigCPtr, numPixels);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each flag query below is a separate native call, and nothing is cached in the wrapper.
  /// </summary>
  public bool IsPacked() {
    bool ret = libimgPINVOKE.peak_ipl_PixelFormat_IsPacked(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBayered() {
    bool ret = libimgPINVOKE.peak_ipl_PixelFormat_IsBayered(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsYUV() {
    bool ret = libimgPINVOKE.peak_ipl_PixelFormat_IsYUV(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsCoord3D() {
    bool ret = libimgPINVOKE.peak_ipl_PixelFormat_IsCoord3D(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFloat() {
    bool ret = libimgPINVOKE.peak_ipl_PixelFormat_IsFloat(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native integer is cast to BayerPattern, which also holds Unknown and None for formats
  /// without a mosaic.
  /// </summary>
  public BayerPattern BayerPattern() {
    BayerPattern ret = (BayerPattern)libimgPINVOKE.peak_ipl_PixelFormat_BayerPattern(swigCPtr);
    if (libimgPINVOKE.SWIGPendingException.Pending) throw libimgPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets a PixelFormatName stand wherever a PixelFormat is expected. Each conversion creates a new
  /// owning wrapper, whose native object is freed only when that wrapper is disposed or finalized.
  /// </summary>
  public static implicit operator PixelFormat (PixelFormatName name) {
    return new PixelFormat(name);
  }
}

}
