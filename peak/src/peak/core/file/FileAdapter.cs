/*
 * Wraps a native file-access object bound to a node map and a file name, and forwards reads,
 * writes, deletion and size queries to it through P/Invoke. The constructor creates the native
 * object and takes ownership of it. Every instance method passes the stored handle to the native
 * call, then rethrows any exception the native side queued during that call, so a native failure
 * surfaces as a managed exception right after the call. Dispose or the finalizer frees the native
 * object once, and swigRelease instead hands ownership to another holder.
 */
namespace peak.core.@file {
    public class FileAdapter : global::System.IDisposable {
        /// <summary>
        /// Handle to the native object; the HandleRef keeps this wrapper reachable during native
        /// calls, and a zero handle marks it as disposed or released.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object; it is cleared before the delete so
        /// the delete runs at most once.
        /// </summary>
        protected bool swigCMemOwn;

        internal FileAdapter(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so an absent object can be passed to native code
        /// without a null check.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(FileAdapter obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Clearing the flag before Dispose makes Dispose only zero the local handle and leave the
        /// native object alive, and the handle saved beforehand goes to the new owner; null gives a
        /// zero handle, a non-owning wrapper throws.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef swigRelease(FileAdapter obj) {
          if (obj != null) {
            if (!obj.swigCMemOwn)
              throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
            global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
            obj.swigCMemOwn = false;
            obj.Dispose();
            return ptr;
          } else {
            return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
        }

        ~FileAdapter() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock and the zero-handle check make repeated or concurrent disposal harmless;
        /// disposing is ignored, so the finalizer and explicit paths do the same work.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        vision_apiPINVOKE.delete_peak_core_file_FileAdapter(swigCPtr);
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// The new native object is owned by this wrapper (true), so disposing the wrapper deletes
        /// it.
        /// </summary>
        public FileAdapter(peak.core.NodeMap nodeMap, string fileName) : this(vision_apiPINVOKE.new_peak_core_file_FileAdapter(peak.core.NodeMap.getCPtr(nodeMap), fileName), true) {
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The returned collection owns its native buffer (true) and is freed when it is disposed.
        /// </summary>
        public std.ByteCollection Read(ulong size, ulong offset) {
          std.ByteCollection ret = new std.ByteCollection(vision_apiPINVOKE.peak_core_file_FileAdapter_Read__SWIG_0(swigCPtr, size, offset), true);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public std.ByteCollection Read(ulong size) {
          std.ByteCollection ret = new std.ByteCollection(vision_apiPINVOKE.peak_core_file_FileAdapter_Read__SWIG_1(swigCPtr, size), true);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void Write(std.ByteCollection data, ulong offset) {
          vision_apiPINVOKE.peak_core_file_FileAdapter_Write__SWIG_0(swigCPtr, std.ByteCollection.getCPtr(data), offset);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        }

        public void Write(std.ByteCollection data) {
          vision_apiPINVOKE.peak_core_file_FileAdapter_Write__SWIG_1(swigCPtr, std.ByteCollection.getCPtr(data));
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        }

        public void Delete() {
          vision_apiPINVOKE.peak_core_file_FileAdapter_Delete(swigCPtr);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        }

        public ulong Size() {
          ulong ret = vision_apiPINVOKE.peak_core_file_FileAdapter_Size(swigCPtr);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public ulong MaxSize() {
          ulong ret = vision_apiPINVOKE.peak_core_file_FileAdapter_MaxSize(swigCPtr);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Needs only the node map, not an instance; the returned collection owns its native
        /// memory.
        /// </summary>
        public static std.StringCollection AvailableFileNames(peak.core.NodeMap nodeMap) {
          std.StringCollection ret = new std.StringCollection(vision_apiPINVOKE.peak_core_file_FileAdapter_AvailableFileNames(peak.core.NodeMap.getCPtr(nodeMap)), true);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

    }

}
