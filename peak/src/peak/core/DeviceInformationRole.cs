namespace peak.core {

    /// <summary>
    /// Device information roles
    /// </summary>
    public enum DeviceInformationRole {
        /// <summary>
        /// Device information role ID
        /// </summary>
        ID = 0,
        /// <summary>
        /// Device vendor name
        /// </summary>
        VendorName = 1,
        /// <summary>
        /// Device model name
        /// </summary>
        ModelName = 2,
        /// <summary>
        /// Transport layer type
        /// </summary>
        TLType = 3,
        /// <summary>
        /// Device display name
        /// </summary>
        DisplayName = 4,
        /// <summary>
        /// Device access status
        /// </summary>
        AccessStatus = 5,
        /// <summary>
        /// User-defined name
        /// </summary>
        UserDefinedName = 6,
        /// <summary>
        /// Device serial number
        /// </summary>
        SerialNumber = 7,
        /// <summary>
        /// Device version
        /// </summary>
        Version = 8,
        /// <summary>
        /// Timestamp tick frequency
        /// </summary>
        TimestampTickFrequency = 9,
        /// <summary>
        /// Custom device information role
        /// </summary>
        Custom = 1000
    }

}
