namespace peak.core {

    /// <summary>
    /// Buffer part types
    /// </summary>
    public enum BufferPartType {
        /// <summary>
        /// Unknown buffer part type
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Bayer, mono, RGB, YCbCr 2D image
        /// </summary>
        Image2D = 1,
        /// <summary>
        /// Bi-planar 2D image plane
        /// </summary>
        PlaneBiPlanar2D = 2,
        /// <summary>
        /// Tri-planar 2D image plane
        /// </summary>
        PlaneTriPlanar2D = 3,
        /// <summary>
        /// Quad-planar 2D image plane
        /// </summary>
        PlaneQuadPlanar2D = 4,
        /// <summary>
        /// 3D image
        /// </summary>
        Image3D = 5,
        /// <summary>
        /// Bi-planar 3D monochromatic data plane, sample format can be specified
        /// </summary>
        PlaneBiPlanar3D = 6,
        /// <summary>
        /// Tri-planar 3D monochromatic data plane, sample format can be specified
        /// </summary>
        PlaneTriPlanar3D = 7,
        /// <summary>
        /// Quad-planar 3D monochromatic data plane, sample format can be specified
        /// </summary>
        PlaneQuadPlanar3D = 8,
        /// <summary>
        /// 3D confidence map
        /// </summary>
        ConfidenceMap = 9,
        /// <summary>
        /// Application-specific buffer part type
        /// </summary>
        Custom = 1000
    }

}
