namespace peak.core {

    /// <summary>
    /// Remote device port URL schemes
    /// </summary>
    public enum PortURLScheme {
        /// <summary>
        /// This scheme can be used to read the register map of a device that contains the xml file itself.
        /// If the adapter supports the work around for cameras that contain an invalid URL (e.g. SVCam 1.2), it may also be used to access those non standard cameras.
        /// </summary>
        Local = 0,
        /// <summary>
        /// The xml file can be found as a file at a URL contained in the xhtml file returned by the GetXHTMLPage() method in the form of a HTTP URL
        /// </summary>
        HTTP = 1,
        /// <summary>
        /// The xml file can be found as a file at a URL contained in the xhtml file returned by the GetXHTMLPage() method in the form of a regular FILE URL
        /// </summary>
        File = 2,
        /// <summary>
        /// The xml file can not be found with the previous methods. This scheme indicates that the following string, separated by a colon, indicates the vendor and file name for an implementation specific method to support non standard devices.
        /// Format: vendor_name:file_name
        /// </summary>
        Custom = 1000
    }

}
