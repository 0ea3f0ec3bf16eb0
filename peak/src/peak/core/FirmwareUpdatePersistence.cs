namespace peak.core {

    /// <summary>
    /// Firmware update persistence
    /// </summary>
    public enum FirmwareUpdatePersistence {
      /// <summary>
      /// No persistence
      /// </summary>
      None = 0,
      /// <summary>
      /// Persistent after a device power cycle
      /// </summary>
      Full = 1
    }

}
