namespace peak.core {

    /// <summary>
    /// Acquisition stop modes
    /// </summary>
    public enum AcquisitionStopMode {
        /// <summary>
        /// Default acquisition stop mode:
        /// - Stopping acquisition without timeout
        /// - Sending the device acquisition stop command
        /// - Flushing data stream to the input buffer pool
        /// </summary>
        Default = 0,
        /// <summary>
        /// Kill acquisition mode:
        /// - Stopping acquisition with zero timeout
        /// </summary>
        Kill = 1,
        /// <summary>
        /// Custom acquisition stop mode
        /// </summary>
        Custom = 1000
    }

}
