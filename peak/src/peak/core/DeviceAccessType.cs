namespace peak.core {

    /// <summary>
    /// Device access types
    /// </summary>
    public enum DeviceAccessType {
        /// <summary>
        /// Open device in read-only mode
        /// </summary>
        ReadOnly = 2,
        /// <summary>
        /// Open device in control mode
        /// </summary>
        Control = 3,
        /// <summary>
        /// Open device in exclusive mode
        /// </summary>
        Exclusive = 4,
        /// <summary>
        /// Application-defined device access mode
        /// </summary>
        Custom = 1000
    }

}
