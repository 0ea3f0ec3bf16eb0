namespace peak.core {

    /// <summary>
    /// Endianness (byte order)
    /// </summary>
    public enum Endianness {
        /// <summary>
        /// Unknown endianness
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Little endian format
        /// </summary>
        Little = 1,
        /// <summary>
        /// Big endian format
        /// </summary>
        Big = 2
    }

}
