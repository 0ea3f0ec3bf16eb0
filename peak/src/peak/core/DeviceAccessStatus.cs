namespace peak.core {

    /// <summary>
    /// Device access status
    /// </summary>
    public enum DeviceAccessStatus {
        /// <summary>
        /// Read/write access in control mode
        /// </summary>
        ReadWrite = 1,
        /// <summary>
        /// Read-only access in control mode
        /// </summary>
        ReadOnly = 2,
        /// <summary>
        /// Access denied
        /// </summary>
        NoAccess = 3,
        /// <summary>
        /// Temporarily busy (master switching)
        /// </summary>
        Busy = 4,
        /// <summary>
        /// Opened in read/write mode
        /// </summary>
        OpenReadWrite = 5,
        /// <summary>
        /// Opened in read-only mode
        /// </summary>
        OpenReadOnly = 6,
        /// <summary>
        /// Application-specific access status
        /// </summary>
        Custom = 1000
    }

}
