namespace peak.core {

    /// <summary>
    /// Acquisition start modes
    /// </summary>
    public enum AcquisitionStartMode {
        /// <summary>
        /// Default acquisition start mode:
        /// - Stopping acquisition without timeout if capturing is still active
        /// - Queuing all buffers
        /// - Sending the device acquisition start command
        /// - Flushing the data stream to the output queue
        /// </summary>
        Default = 0,
        /// <summary>
        /// Custom acquisition start mode
        /// </summary>
        Custom = 1000
    }

}
