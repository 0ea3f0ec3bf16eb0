namespace peak.core.nodes {

    /// <summary>
    /// Node visibility
    /// </summary>
    public enum NodeVisibility {
        /// <summary>
        /// Beginner node visibility
        /// </summary>
        Beginner = 0,
        /// <summary>
        /// Expert node visibility
        /// </summary>
        Expert = 1,
        /// <summary>
        /// Guru node visibility
        /// </summary>
        Guru = 2,
        /// <summary>
        /// Invisible node visibility.
        /// <para>The node exposes its properties and methods but is not intended to be API user accessible or modifiable.</para>
        /// </summary>
        Invisible = 3
    }

}
