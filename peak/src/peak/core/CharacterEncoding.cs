namespace peak.core {

    /// <summary>
    /// Character encodings
    /// </summary>
    public enum CharacterEncoding {
        /// <summary>
        /// ASCII
        /// </summary>
        ASCII = 0,
        /// <summary>
        /// UTF8
        /// </summary>
        UTF8 = 1
    }

}
