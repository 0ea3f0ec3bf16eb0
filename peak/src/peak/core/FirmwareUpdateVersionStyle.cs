namespace peak.core {

    /// <summary>
    /// Firmware update version styles
    /// </summary>
    public enum FirmwareUpdateVersionStyle {
      /// <summary>
      /// Version in dotted format
      /// </summary>
      Dotted = 0,
      /// <summary>
      /// Version in semantic format (major.minor.patch)
      /// </summary>
      Semantic = 1
    }

}
