namespace peak.core {

    /// <summary>
    /// Data stream flush modes
    /// </summary>
    public enum DataStreamFlushMode {
        /// <summary>
        /// Flush input pool to output queue (fill buffers)
        /// </summary>
        InputPoolToOutputQueue = 0,
        /// <summary>
        /// Discard output queue
        /// </summary>
        DiscardOutputQueue = 1,
        /// <summary>
        /// Flush everything to input pool
        /// </summary>
        AllToInputPool = 2,
        /// <summary>
        /// Discard all unqueued buffers, flush output queue to input pool
        /// </summary>
        UnqueuedToInputPool = 3,
        /// <summary>
        /// Discard all buffers
        /// </summary>
        DiscardAll = 4,
        /// <summary>
        /// Custom flush mode
        /// </summary>
        Custom = 1000
    }

}
