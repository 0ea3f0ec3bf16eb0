namespace peak.core.nodes {

    /// <summary>
    /// Node namespaces
    /// </summary>
    public enum NodeNamespace {
        /// <summary>
        /// Custom namespace
        /// </summary>
        Custom = 0,
        /// <summary>
        /// Standard namespace
        /// </summary>
        Standard = 1
    }

}
