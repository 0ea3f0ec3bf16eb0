namespace peak.core.nodes {

    /// <summary>
    /// Node types
    /// </summary>
    public enum NodeType {
        /// <summary>
        /// Integer value
        /// </summary>
        Integer = 0,
        /// <summary>
        /// Boolean value
        /// </summary>
        Boolean = 1,
        /// <summary>
        /// Execution command
        /// </summary>
        Command = 2,
        /// <summary>
        /// Floating point number
        /// </summary>
        Float = 3,
        /// <summary>
        /// String value
        /// </summary>
        String = 4,
        /// <summary>
        /// Access to register
        /// </summary>
        Register = 5,
        /// <summary>
        /// Node category
        /// </summary>
        Category = 6,
        /// <summary>
        /// Value selection
        /// </summary>
        Enumeration = 7,
        /// <summary>
        /// Possible value of enumeration
        /// </summary>
        EnumerationEntry = 8
    }

}
