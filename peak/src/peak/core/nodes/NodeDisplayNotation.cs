namespace peak.core.nodes {

    /// <summary>
    /// Node display notations
    /// </summary>
    public enum NodeDisplayNotation {
        /// <summary>
        /// Automatically determined by the implementation
        /// </summary>
        Automatic = 0,
        /// <summary>
        /// Fixed notation with 1 - 15 decimal places
        /// </summary>
        Fixed = 1,
        /// <summary>
        /// Scientific notation with 1 - 15 decimal places
        /// </summary>
        Scientific = 2
    }

}
