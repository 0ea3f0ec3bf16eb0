namespace peak.core {

    /// <summary>
    /// Event types
    /// </summary>
    public enum EventType {
        /// <summary>
        /// Unspecified error event
        /// </summary>
        Error = 0,
        /// <summary>
        /// Node invalidation event
        /// </summary>
        FeatureInvalidate = 2,
        /// <summary>
        /// Node value change event
        /// </summary>
        FeatureChange = 3,
        /// <summary>
        /// Remote device event
        /// </summary>
        RemoteDevice = 4,
        /// <summary>
        /// Module event
        /// </summary>
        Module = 5,
        /// <summary>
        /// Custom event
        /// </summary>
        Custom = 1000
    }

}
