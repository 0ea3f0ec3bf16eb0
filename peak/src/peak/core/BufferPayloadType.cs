namespace peak.core {

    /// <summary>
    /// Buffer payload types
    /// </summary>
    public enum BufferPayloadType {
        /// <summary>
        /// Unknown payload type, invalid buffer, or missing buffer completion
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Buffer may contain image data
        /// </summary>
        Image = 1,
        /// <summary>
        /// Buffer may contain raw data
        /// </summary>
        RawData = 2,
        /// <summary>
        /// Buffer may contain file data
        /// </summary>
        File = 3,
        /// <summary>
        /// Buffer only contains chunk parts (may be combined with image, multi-part, etc.)
        /// </summary>
        Chunk = 4,
        /// <summary>
        /// JPEG compressed image
        /// </summary>
        JPEG = 5,
        /// <summary>
        /// JPEG 2000 compressed image
        /// </summary>
        JPEG2000 = 6,
        /// <summary>
        /// H.264 compressed image
        /// </summary>
        H264 = 7,
        /// <summary>
        /// Only chunk data is valid, ignore buffer
        /// </summary>
        ChunkOnly = 8,
        /// <summary>
        /// Device-specific payload
        /// </summary>
        DeviceSpecific = 9,
        /// <summary>
        /// Buffer contain any combination of 2D image, 3D image, chunk, confidence, etc. data
        /// </summary>
        MultiPart = 10,
        /// <summary>
        /// Application-specific type
        /// </summary>
        Custom = 1000
    }

}
