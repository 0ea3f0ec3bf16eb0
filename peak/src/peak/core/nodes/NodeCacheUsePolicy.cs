namespace peak.core.nodes {

    /// <summary>
    /// Cache usage policies for node reading
    /// </summary>
    public enum NodeCacheUsePolicy {
        /// <summary>
        /// Use cached data for cacheable nodes, if exists. Else read from device.
        /// </summary>
        UseCache = 0,
        /// <summary>
        /// Ignore existing cache and always read from device.
        /// </summary>
        IgnoreCache = 1
    }

}
