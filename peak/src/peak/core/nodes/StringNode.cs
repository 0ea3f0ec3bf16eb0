/*
 * Exposes a string node whose value and maximum length are read and set through native calls,
 * using the same two-handle ownership pattern as RegisterNode. Native errors are rethrown as
 * managed exceptions right after each call.
 */
namespace peak.core.nodes {
    public class StringNode : Node {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Governs deletion of the typed handle only; the Node base owns the upcast handle it was
        /// given.
        /// </summary>
        private bool swigCMemOwnDerived;

        internal StringNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(vision_apiPINVOKE.peak_core_nodes_StringNode_SWIGSmartPtrUpcast(cPtr), true) {
            swigCMemOwnDerived = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(StringNode obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The typed handle is freed first and zeroed, so repeated calls are harmless; the base
        /// handle is then released inside the same lock.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwnDerived) {
                        swigCMemOwnDerived = false;
                        vision_apiPINVOKE.delete_peak_core_nodes_StringNode(swigCPtr);
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }
        public long MaximumLength() {
          long ret = vision_apiPINVOKE.peak_core_nodes_StringNode_MaximumLength(swigCPtr);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// The policy is cast to int for the native call: UseCache may return cached data for
        /// cacheable nodes, while IgnoreCache reads from the device.
        /// </summary>
        public string Value(NodeCacheUsePolicy cacheUsePolicy) {
          string ret = vision_apiPINVOKE.peak_core_nodes_StringNode_Value__SWIG_0(swigCPtr, (int)cacheUsePolicy);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public string Value() {
          string ret = vision_apiPINVOKE.peak_core_nodes_StringNode_Value__SWIG_1(swigCPtr);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        public void SetValue(string value) {
          vision_apiPINVOKE.peak_core_nodes_StringNode_SetValue(swigCPtr, value);
          if (vision_apiPINVOKE.SWIGPendingException.Pending) throw vision_apiPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Fetched from the native library once, at class initialization.
        /// </summary>
        public readonly static NodeType NodeType = (NodeType)vision_apiPINVOKE.peak_core_nodes_StringNode_NodeType_get();
    }

}
