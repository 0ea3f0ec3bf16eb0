namespace peak.core.nodes {

    /// <summary>
    /// Node increment types
    /// </summary>
    public enum NodeIncrementType {
        /// <summary>
        /// Node has no increment
        /// </summary>
        NoIncrement = 0,
        /// <summary>
        /// Node has a fixed increment
        /// </summary>
        FixedIncrement = 1,
        /// <summary>
        /// Node has a list of possible increments
        /// </summary>
        ListIncrement = 2
    }

}
