namespace peak.core.nodes {

    /// <summary>
    /// Node access statuses
    /// </summary>
    public enum NodeAccessStatus {
        /// <summary>
        /// Requested node or method is not implemented by the GenTL producer
        /// </summary>
        NotImplemented = 0,
        /// <summary>
        /// Temporarily not available
        /// </summary>
        NotAvailable = 1,
        /// <summary>
        /// Write only
        /// </summary>
        WriteOnly = 2,
        /// <summary>
        /// Read-only access
        /// </summary>
        ReadOnly = 3,
        /// <summary>
        /// Read/write access
        /// </summary>
        ReadWrite = 4
    }

}
