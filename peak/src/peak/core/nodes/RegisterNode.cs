/*
 * Exposes a register node, whose address, length and raw byte contents are read and written
 * through native calls. Each wrapper holds two handles: its own typed handle, and the upcast
 * base-node handle passed to Node. Disposal releases the typed handle before the base one. After
 * every native call, an exception queued by the native side is rethrown.
 */
namespace peak.core.nodes {
    public class RegisterNode : Node {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Ownership flag for the typed handle only; the base always receives true for its upcast
        /// handle, whatever cMemoryOwn is.
        /// </summary>
        private bool swigCMemOwnDerived;
        internal RegisterNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_RegisterNode_SWIGSmartPtrUpcast(cPtr), true) {
            swigCMemOwnDerived = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(RegisterNode obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Deletes the typed native object only if it is owned, zeroes its handle, then lets Node
        /// release the base handle, all under one lock, so a second call finds a zero handle and
        /// skips the delete.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwnDerived) {
                        swigCMemOwnDerived = false;
                        vision_apiPINVOKE.delete_peak_core_nodes_RegisterNode(swigCPtr);
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }
        public ulong Address() {
          ulong ret = vision_apiPINVOKE.peak_core_nodes_RegisterNode_Address(swigCPtr);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public uint Length() {
          uint ret = vision_apiPINVOKE.peak_core_nodes_RegisterNode_Length(swigCPtr);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The policy enum is passed as its int value; the result owns its native byte buffer.
        /// </summary>
        public std.ByteCollection Read(uint numBytes, NodeCacheUsePolicy cacheUsePolicy) {
          std.ByteCollection ret = new std.ByteCollection(vision_apiPINVOKE.peak_core_nodes_RegisterNode_Read__SWIG_0(swigCPtr, numBytes, (int)cacheUsePolicy), true);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public std.ByteCollection Read(uint numBytes) {
          std.ByteCollection ret = new std.ByteCollection(vision_apiPINVOKE.peak_core_nodes_RegisterNode_Read__SWIG_1(swigCPtr, numBytes), true);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void Write(std.ByteCollection bytes) {
          vision_apiPINVOKE.peak_core_nodes_RegisterNode_Write__SWIG_0(swigCPtr, std.ByteCollection.getCPtr(bytes));
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Raw-pointer overload: size tells the native side how many bytes to take from bytes.
        /// </summary>
        public void Write(SWIGTYPE_p_unsigned_char bytes, uint size) {
          vision_apiPINVOKE.peak_core_nodes_RegisterNode_Write__SWIG_1(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(bytes), size);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Read once from the native library when the class is initialized.
        /// </summary>
        public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_RegisterNode_NodeType_get();
    }

}
