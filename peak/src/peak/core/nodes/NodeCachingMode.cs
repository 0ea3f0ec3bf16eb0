namespace peak.core.nodes {

    /// <summary>
    /// Node caching modes
    /// </summary>
    public enum NodeCachingMode {
        /// <summary>
        /// Every node read or write should directly go to the device.
        /// </summary>
        NoCache = 0,
        /// <summary>
        /// Writing to a node should always write through to the device. Node reading can read directly from the cache if the data are valid.
        /// </summary>
        WriteThrough = 1,
        /// <summary>
        /// Writing to a node should not write to the device immediately. No caching on read.
        /// </summary>
        WriteAround = 2
    }

}
