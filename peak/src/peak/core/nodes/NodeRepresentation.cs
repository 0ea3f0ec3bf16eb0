namespace peak.core.nodes {

    /// <summary>
    /// Node representations
    /// </summary>
    public enum NodeRepresentation {
        /// <summary>
        /// Linear representation
        /// </summary>
        Linear = 0,
        /// <summary>
        /// Logarithmic representation
        /// </summary>
        Logarithmic = 1,
        /// <summary>
        /// Boolean representation
        /// </summary>
        Boolean = 2,
        /// <summary>
        /// Pure number representation
        /// </summary>
        PureNumber = 3,
        /// <summary>
        /// Hex number representation
        /// </summary>
        HexNumber = 4,
        /// <summary>
        /// IP4 address representation
        /// </summary>
        IP4Address = 5,
        /// <summary>
        /// MAC address representation
        /// </summary>
        MACAddress = 6
    }

}
