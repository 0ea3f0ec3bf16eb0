namespace peak.core {

    /// <summary>
    /// Pixel format namespaces
    /// </summary>
    public enum PixelFormatNamespace {
        /// <summary>
        /// GigE Vision pixel format values
        /// </summary>
        GEV = 1,
        /// <summary>
        /// 1394 IIDC 1.31 pixel format values
        /// </summary>
        IIDC = 2,
        /// <summary>
        /// 16-bit pixel format values
        /// </summary>
        PFNC16Bit = 3,
        /// <summary>
        /// 32-bit pixel format values
        /// </summary>
        PFNC32Bit = 4,
        /// <summary>
        /// Custom pixel format values
        /// </summary>
        Custom = 1000
    }

}
