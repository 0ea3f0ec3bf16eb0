namespace peak.core {

    /// <summary>
    /// Firmware update steps
    /// </summary>
    public enum FirmwareUpdateStep {
      /// <summary>
      /// Check preconditions
      /// </summary>
      CheckPreconditions = 0,
      /// <summary>
      /// Acquire update data from adapter
      /// </summary>
      AcquireUpdateData = 1,
      /// <summary>
      /// Write update data to feature node
      /// </summary>
      WriteFeature = 2,
      /// <summary>
      /// Execute firmware update
      /// </summary>
      ExecuteFeature = 3,
      /// <summary>
      /// Check success of firmware update
      /// </summary>
      AssertFeature = 4,
      /// <summary>
      /// Upload file of type FIRMWARE to device
      /// </summary>
      UploadFile = 5,
      /// <summary>
      /// Reset device
      /// </summary>
      ResetDevice = 6
    }

}
