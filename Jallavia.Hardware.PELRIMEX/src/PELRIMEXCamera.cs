/*
 * Drives a Bayer-sensor camera through the peak library's feature node map, either as an area
 * ("snapshot") camera or as a line-scan camera built from a short band of sensor rows. Initialize
 * reads the arguments, finds the device by serial number through the shared DeviceManager, opens
 * it, and then sets the user set, ROI, triggers and gains through _nodeMapService. A capture run
 * must call PreCaptureFrames, then CaptureFrame repeatedly, then PostCaptureFrames.
 * PreCaptureFrames sizes the output buffer, announces stream buffers and starts acquisition; each
 * CaptureFrame demosaics one camera buffer and hands rows to OnFrameCallback; PostCaptureFrames
 * stops and releases everything. Reconnect events from the DeviceManager can replace _device and
 * _nodeMapService during a run, and Dispose closes the library last.
 */
using System.Runtime.InteropServices;
using NLog;
using OpenCvSharp;
using peak;
using peak.core;
using Buffer = peak.core.Buffer;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Diagnostic;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Util;
using Jallavia.Breeze.Api.ErrorHandling;

namespace Jallavia.Hardware.PELRIMEX;

// Inside the namespace, so it is found before the namespace Jallavia.Hardware.Device.
using Device = peak.core.Device;

/// <summary>
/// Most properties read or write a named camera node on every access, so they use _nodeMapService.
/// That field is null until Initialize or ReInitialize sets it; only GetDataTypeSettings has a
/// fallback for that case.
/// </summary>
public class PELRIMEXCamera(IRuntime runtime) : Camera(runtime)
{
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    private bool _isDisposed;
    /// <summary>
    /// Bytes per sample slot in _resultFrameDataBuffer; ReadDataToBuffer and the white-reference
    /// fill use it to step through each band.
    /// </summary>
    private const int DataSizeInt = 2;
    private INodeMapService _nodeMapService;
    private DataStream? _dataStream;
    private Device _device;
    private DataBuffer _resultFrameDataBuffer;
    /// <summary>
    /// Pins _resultFrameDataBuffer.Data from PreCaptureFrames until PostCaptureFrames frees it, so
    /// the array keeps a fixed address for the whole run.
    /// </summary>
    private GCHandle _pinnedDataBuffer;
    private bool _isSnapShot;
    /// <summary>
    /// _rgbImage holds the demosaiced camera frame; _lineScanImage is created only in line-scan
    /// mode and holds the single averaged row.
    /// </summary>
    private Mat? _rgbImage, _lineScanImage;
    /// <summary>
    /// These are cached in PreCaptureFrames so CaptureFrame and ReadDataToBuffer do not query the
    /// camera per frame. _dataWidth is the byte length of one band; for example, a width of 1000
    /// gives 2000.
    /// </summary>
    private int _imageWidth, _rgbImageHeight, _dataWidth;
    private string _serialNumber;
    // Removes the handlers that GetDeviceDescriptor last added to the shared DeviceManager.
    private Action? _removeDeviceManagerHandlers;
    public override bool HasIGenSettings { get; } = true;
    public override bool NormalizeMin { get; } = false;
    public override DataSize DataSize { get; } = DataSize.Short;
    public int GevScpsPacketSize { get => _nodeMapService.GetValueInt("GevSCPSPacketSize"); set => _nodeMapService.SetValue("GevSCPSPacketSize", value); }
    public override float IntegrationTime { get => _nodeMapService.GetValueFloat("ExposureTime"); set => _nodeMapService.SetValue("ExposureTime", value); }

    /// <summary>
    /// Hides the base DeviceType. Initialize sets it from the CameraType argument, and
    /// GetCameraType returns it.
    /// </summary>
    private new string? DeviceType { get; set; } = "";

    public override float FrameRate
    {
        get => _nodeMapService.GetValueFloat("AcquisitionFrameRate");
        set
        {
            // Snapshot mode writes the frame rate. Line-scan mode writes the line rate at twice
            // the requested value, so 500 becomes 1000. The getter reads AcquisitionFrameRate in
            // both modes.
            string key = _isSnapShot ? "AcquisitionFrameRate" : "AcquisitionLineRate";
            if (!_isSnapShot)
            {
                value *= 2;
            }

            _nodeMapService.SetValue(key, value);
        }
    }

    /// <summary>
    /// Any failure to read ReconnectEnable, such as a missing node, leaves the flag false, so the
    /// warning is added. The entry uses the form "tag=message".
    /// </summary>
    private IEnumerable<string> GetPelrimexWarnings()
    {
        var warnings = new List<string>();
        bool isReconnectEnabled = false;
        try
        {
            isReconnectEnabled = _nodeMapService.GetValueBool("ReconnectEnable");
        }
        catch (Exception)
        {
        }

        if (!isReconnectEnabled)
        {
            warnings.Add("No reconnect=Camera firmware version does not support reconnect. This can cause interruptions.");
        }

        return warnings;
    }

    public override int ImageWidth => _nodeMapService.GetValueInt("Width");
    public override int ImageLines => _nodeMapService.GetValueInt("Height");
    /// <summary>
    /// Fixed at three because every demosaiced pixel has three channels, and ReadDataToBuffer
    /// writes three bands per output row.
    /// </summary>
    public override int ImageHeight { get; } = 3;
    public override string Wavelengths { get; } = "450;530;600";
    public override float Temperature => _nodeMapService.GetValueFloat("DeviceTemperature");
    public override float MaxSignal { get; } = 255;
    public override Interleave Interleave { get; } = Interleave.BIL;
    public override string GetName => "PELRIMEX Camera";
    public override string GetCameraType => DeviceType;
    public override string RgbBands => "2;1;0";

    public float AnalogGain
    {
        get => GetGain("AnalogAll");
        set => SetGain("AnalogAll", value);
    }

    public float DigitalAllGain
    {
        get => GetGain("DigitalAll");
        set => SetGain("DigitalAll", value);
    }

    public float DigitalRedGain
    {
        get => GetGain("DigitalRed");
        set => SetGain("DigitalRed", value);
    }

    public float DigitalGreenGain
    {
        get => GetGain("DigitalGreen");
        set => SetGain("DigitalGreen", value);
    }

    public float DigitalBlueGain
    {
        get => GetGain("DigitalBlue");
        set => SetGain("DigitalBlue", value);
    }

    /// <summary>
    /// GainSelector chooses which gain the single Gain node reads and writes, so the selector is
    /// written first. It stays changed after the call, and every gain property and Configure go
    /// through this pair.
    /// </summary>
    private void SetGain(string gainSelector, float value)
    {
        _nodeMapService.SetValue("GainSelector", gainSelector);
        _nodeMapService.SetValue("Gain", value);
    }

    private float GetGain(string gainSelector)
    {
        _nodeMapService.SetValue("GainSelector", gainSelector);
        return _nodeMapService.GetValueFloat("Gain");
    }

    public bool TriggerMode
    {
        // Only the enum text "On" reads as true; any other current value reads as false.
        get => _nodeMapService.GetCurrentEnumValue("TriggerMode") == "On";
        set => _nodeMapService.SetValue("TriggerMode", value ? "On" : "Off");
    }

    public float TriggerDelay
    {
        get => _nodeMapService.GetValueFloat("TriggerDelay");
        set => _nodeMapService.SetValue("TriggerDelay", value);
    }

    public float TriggerControlledExposureTimeMax
    {
        get => _nodeMapService.GetValueFloat("TriggerControlledExposureTimeMax");
        set => _nodeMapService.SetValue("TriggerControlledExposureTimeMax", value);
    }

    public float TriggerControlledExposureTimeMin
    {
        get => _nodeMapService.GetValueFloat("TriggerControlledExposureTimeMin");
        set => _nodeMapService.SetValue("TriggerControlledExposureTimeMin", value);
    }

    public string TriggerActivation
    {
        get => _nodeMapService.GetCurrentEnumValue("TriggerActivation");
        set => _nodeMapService.SetValue("TriggerActivation", value);
    }

    public string TriggerSource
    {
        get => _nodeMapService.GetCurrentEnumValue("TriggerSource");
        set => _nodeMapService.SetValue("TriggerSource", value);
    }

    public string TriggerSelector
    {
        get => _nodeMapService.GetCurrentEnumValue("TriggerSelector");
        set => _nodeMapService.SetValue("TriggerSelector", value);
    }

    public override int BinningSpatial
    {
        get => _nodeMapService.GetValueInt("BinningHorizontal");
        set => _nodeMapService.SetValue("BinningHorizontal", value);
    }

    public override int BinningSpectral
    {
        get => _nodeMapService.GetValueInt("BinningVertical");
        set => _nodeMapService.SetValue("BinningVertical", value);
    }

    public int OffsetY
    {
        get => _nodeMapService.GetValueInt("OffsetY");
        set => _nodeMapService.SetValue("OffsetY", value);
    }

    public override string SpatialROI
    {
        // Returns "" when the ROI is the full sensor width at offset 0. Otherwise it returns
        // "start-end" with an exclusive end: OffsetX 96 and Width 800 give "96-896", the same form
        // the setter parses.
        get
        {
            var offset = _nodeMapService.GetValueInt("OffsetX");

            if (offset == 0 && ImageWidth == _nodeMapService.GetValueInt("WidthMax"))
                return ""; // ROI is the full sensor.

            return $"{offset}-{offset + ImageWidth}";
        }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                Logger.Debug("Clearing Spatial X ROI");
                _nodeMapService.SetValue("OffsetX", 0);
                _nodeMapService.SetValueMaximum("Width");
                return;
            }

            // Parses "start-end", so "96-896" gives startingX 96 and width 800. Text with a single
            // number has no position[1], and the indexer throws; non-numeric parts throw from
            // int.Parse.
            var position = value.Split("-").Select(int.Parse).ToList();
            var startingX = position[0];
            var offsetIncrement = _nodeMapService.GetDataTypeSettings("OffsetX").Inc;
            // The start must be a multiple of the node's increment. With an increment of 8, a
            // start of 100 is rejected (100 % 8 = 4) and 96 passes. Only the width, not start plus
            // width, is compared with WidthMax.
            if (startingX % offsetIncrement != 0)
            {
                throw new CodedException(CodedMessage.PELRIMEXError, $"Starting X position must be in increments of {(int)offsetIncrement}");
            }

            var width = position[1] - startingX;
            var maxWidth = _nodeMapService.GetValueInt("WidthMax");
            if (maxWidth < width)
            {
                throw new CodedException(CodedMessage.PELRIMEXError, $"Desired width of X ROI ({width}) is greater than max width ({maxWidth})");
            }

            Logger.Debug($"Setting Spatial X ROI to {value} offsetX:{startingX} width:{width}");

            _nodeMapService.SetValue("Width", width);
            _nodeMapService.SetValue("OffsetX", startingX);
        }
    }

    /// <summary>
    /// Mirrors SpatialROI along rows, using OffsetY, Height and HeightMax. Configure applies it
    /// only in snapshot mode, because line-scan mode sets Height itself.
    /// </summary>
    public string SpatialROIY
    {
        get
        {
            var offset = _nodeMapService.GetValueInt("OffsetY");

            if (offset == 0 && ImageLines == _nodeMapService.GetValueInt("HeightMax"))
                return "";

            return $"{offset}-{offset + ImageLines}";
        }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                Logger.Debug("Clearing Spatial Y ROI");
                _nodeMapService.SetValue("OffsetY", 0);
                _nodeMapService.SetValueMaximum("Height");
                return;
            }

            var position = value.Split("-").Select(int.Parse).ToList();
            var startingY = position[0];
            var offsetIncrement = _nodeMapService.GetDataTypeSettings("OffsetY").Inc;
            if (startingY % offsetIncrement != 0)
            {
                throw new CodedException(CodedMessage.PELRIMEXError, $"Starting Y position must be in increments of {(int)offsetIncrement}");
            }

            var height = position[1] - startingY;
            var maxHeight = _nodeMapService.GetValueInt("HeightMax");
            if (maxHeight < height)
            {
                throw new CodedException(CodedMessage.PELRIMEXError, $"Desired height of Y ROI ({height}) is greater than max Height ({maxHeight})");
            }

            Logger.Debug($"Setting Spatial Y ROI to {value} offsetY:{startingY} height:{height}");

            _nodeMapService.SetValue("Height", height);
            _nodeMapService.SetValue("OffsetY", startingY);
        }
    }

    /// <summary>
    /// Static, so the list can be built without a camera instance; the library is opened and closed
    /// around the query. Each entry reads "&lt;interface name&gt; S/N: &lt;serial&gt;", the text
    /// that Initialize later splits to get the serial. Double quotes in the name become single
    /// quotes, and among entries sharing a serial only the first is kept.
    /// </summary>
    public static string[] GetAvailableDevices(CommandArgs _)
    {
        Library.Initialize();
        try
        {
            var devices =GetDeviceManager().Devices().
                Select(deviceDescriptor => (deviceDescriptor.ParentInterface().DisplayName(), deviceDescriptor.SerialNumber())).
                ToList();

            return devices
                .DistinctBy(ds => ds.Item2)
                .Select(ds => ds.Item1.Replace('"', '\'') + " S/N: " + ds.Item2)
                .ToArray();
        }
        finally
        {
            Library.Close();
        }
    }

    /// <summary>
    /// Hides the base State. Capture depends on it: ReadDataToBuffer copies pixels only in RunMode,
    /// and PreCaptureFrames fills the buffer with MaxSignal in TakingWhiteReference.
    /// </summary>
    public new StateType State { get; set; }
    public override bool Shutter => State == StateType.Shutter;

    /// <summary>
    /// The shutter and white-reference methods only change State; no camera node is written.
    /// </summary>
    public override void OpenShutter()
    {
        State = StateType.RunMode;
    }

    public override void CloseShutter()
    {
        State = StateType.Shutter;
    }

    public override void OnTakeWhiteReference()
    {
        State = StateType.TakingWhiteReference;
    }

    public override void OnWhiteReferenceTaken()
    {
        State = StateType.RunMode;
    }

    public override string FormattedCameraType => _nodeMapService.GetValueString("DeviceFamilyName");

    /// <summary>
    /// Before a node map exists, this returns settings with false and NaN limits instead of
    /// throwing.
    /// </summary>
    public override DataTypeSettings GetDataTypeSettings(string propName) =>
        _nodeMapService?.GetDataTypeSettings(propName) ?? new DataTypeSettings(false, double.NaN, double.NaN, double.NaN);

    public override CameraCaptureType Type => _isSnapShot ? CameraCaptureType.SnapShot : CameraCaptureType.LineScan;

    /// <summary>
    /// Disposes the current device, looks it up again by _serialNumber and opens it with a new
    /// node-map service, whose NodeMap is returned. Any failure is logged and rethrown as a
    /// CodedException.
    /// </summary>
    public NodeMap ReInitialize()
    {
        try
        {
            _device?.Dispose();
            _device = GetDeviceDescriptor().OpenDevice(DeviceAccessType.Control);
            _nodeMapService = new NodeMapService(this) { NodeMap = _device.RemoteDevice().NodeMaps()[0] };
            return ((NodeMapService)_nodeMapService).NodeMap;
        }
        catch (Exception ex)
        {
            Logger.Warn(ex, "Failed to reinitialize PELRIMEX peak");
            throw new CodedException(CodedMessage.PELRIMEXError, ex);
        }
    }

    /// <summary>
    /// Returns the descriptor for _serialNumber after registering logging and reconnect handlers on
    /// the shared DeviceManager. It throws when no device has that serial or the device cannot be
    /// opened for control.
    /// </summary>
    private DeviceDescriptor GetDeviceDescriptor()
    {
        var deviceManager = GetDeviceManager();
        // The handlers of an earlier call, as in ReInitialize, are removed first, so the shared
        // DeviceManager instance holds one set per camera; Dispose removes the last set.
        _removeDeviceManagerHandlers?.Invoke();
        DeviceManager.DeviceFoundEventHandler onFound = (_, foundDevice) => Logger.Info("Found-Device-Callback: Key=" + foundDevice.Key());
        DeviceManager.DeviceLostEventHandler onLost = (_, deviceKey) => Logger.Info("Lost-Device-Callback: Key=" + deviceKey);
        DeviceManager.DeviceDisconnectedEventHandler onDisconnected =
            (_, disconnectedDevice) => Logger.Info("Disconnected-Device-Callback: Key=" + disconnectedDevice.Key());
        DeviceManager.DeviceReconnectedEventHandler onReconnected = (_, reconnectedDevice, reconnectInformation) =>
        {
            Logger.Info(
                $"Reconnected-Device-Callback:\n" +
                $"\tKey={reconnectedDevice.Key()}\n" +
                $"\tReconnectSuccessful: {reconnectInformation.IsSuccessful()}\n" +
                $"\tRemoteDeviceAcquisitionRunning: {reconnectInformation.IsRemoteDeviceAcquisitionRunning()}\n" +
                $"\tRemoteDeviceConfigurationRestored: {reconnectInformation.IsRemoteDeviceConfigurationRestored()}\n");

            // Only a failed reconnect leads to resizing buffers and restarting acquisition; a
            // successful one is only logged.
            if (!reconnectInformation.IsSuccessful())
            {
                EnsureCompatibleBuffersAndRestartAcquisition(reconnectedDevice, reconnectInformation);
            }
        };
        DeviceManager.DeviceListChangedEventHandler onListChanged = (_) =>
            Logger.Debug("Device-List-Changed-Callback");
        deviceManager.DeviceFoundEvent += onFound;
        deviceManager.DeviceLostEvent += onLost;
        deviceManager.DeviceDisconnectedEvent += onDisconnected;
        deviceManager.DeviceReconnectedEvent += onReconnected;
        deviceManager.DeviceListChangedEvent += onListChanged;
        _removeDeviceManagerHandlers = () =>
        {
            deviceManager.DeviceFoundEvent -= onFound;
            deviceManager.DeviceLostEvent -= onLost;
            deviceManager.DeviceDisconnectedEvent -= onDisconnected;
            deviceManager.DeviceReconnectedEvent -= onReconnected;
            deviceManager.DeviceListChangedEvent -= onListChanged;
            _removeDeviceManagerHandlers = null;
        };

        // One serial can appear in several descriptors. In that case, the descriptor whose port
        // model name sorts last is chosen.
        var count = deviceManager.Devices().Count(d => d.SerialNumber() == _serialNumber);
        var cameraDeviceDescriptor = count switch
        {
            0 => throw new CodedException(CodedMessage.PELRIMEXError, "No device with Serial Number: " + _serialNumber),
            1 => deviceManager.Devices().Single(d => d.SerialNumber() == _serialNumber),
            _ => deviceManager.Devices().Where(d => d.SerialNumber() == _serialNumber)
                .OrderByDescending(d => d.ParentInterface().ParentSystem().Port().ModelName()).First()
        };

        // Control access is refused while another process holds the device, so this gives a
        // specific error before OpenDevice is tried.
        if (!cameraDeviceDescriptor.IsOpenable(DeviceAccessType.Control))
        {
            throw new CodedException(CodedMessage.PELRIMEXError, "Device not available for remote control, close all other application accessing the device");
        }

        return cameraDeviceDescriptor;
    }

    /// <summary>
    /// _serialNumber and _isSnapShot must be set before GetDeviceDescriptor and Configure read
    /// them. CameraType is required; Configure reads the remaining arguments.
    /// </summary>
    public override void Initialize(CommandArgs arguments)
    {
        DeviceType = arguments.GetValueOrThrowException("CameraType");
        _isSnapShot = arguments.GetValueBool("IsSnapshot");
        // Takes the last space-separated token, so "Cam Interface S/N: 4103" gives "4103",
        // matching the entries built by GetAvailableDevices.
        _serialNumber = DeviceType.Split(" ").Last();
        Library.Initialize();
        Logger.Info("Connecting to camera S/N: " + _serialNumber + " using PELRIMEX peak v." + Library.Version());
        _device = GetDeviceDescriptor().OpenDevice(DeviceAccessType.Control);
        _nodeMapService = new NodeMapService(this) { NodeMap = _device.RemoteDevice().NodeMaps()[0] };
        Configure(arguments);
        // Warnings becomes one ';'-joined string: network warnings derived from the camera's
        // current IP address, followed by the reconnect warning.
        Warnings = string.Join(";", EthernetCameraUtils.GetEthernetWarnings(_nodeMapService.GetValueLong("GevCurrentIPAddress")).Concat(GetPelrimexWarnings()));
    }

    /// <summary>
    /// Registers three producer (.cti) files from the application folder on the process-wide
    /// DeviceManager. It then refreshes the device list without scanning for other producer
    /// libraries. It runs on every lookup, so the list reflects the devices present at that moment.
    /// </summary>
    private static DeviceManager GetDeviceManager()
    {
        var deviceManager = DeviceManager.Instance();
        deviceManager.AddProducerLibrary(Path.Join(AppContext.BaseDirectory, "pelrimex_gevgentl.cti"));
        deviceManager.AddProducerLibrary(Path.Join(AppContext.BaseDirectory, "pelrimex_gevgentlk.cti"));
        deviceManager.AddProducerLibrary(Path.Join(AppContext.BaseDirectory, "pelrimex_ueyegentl.cti"));
        deviceManager.Update(DeviceManager.UpdatePolicy.DontScanEnvironmentForProducerLibraries);
        return deviceManager;
    }

    private void Configure(CommandArgs arguments)
    {
        // Lets the link use its highest throughput before any other setting is made.
        _nodeMapService.SetValueMaximum("DeviceLinkThroughputLimit");

        // Snapshot mode uses the "Default" user set and line-scan mode the "Linescan" set. The set
        // is loaded only when the selector differs, and before every other setting, so the loaded
        // values do not overwrite the ones applied after it.
        var userSet = _isSnapShot ? "Default" : "Linescan";
        if (_nodeMapService.GetCurrentEnumValue("UserSetSelector") != userSet)
        {
            Logger.Debug("Setting UserSetSelector to: " + userSet);
            _nodeMapService.SetValue("UserSetSelector", userSet);
            _nodeMapService.ExecuteCommand("UserSetLoad");
        }

        EnableReconnect();
        if (_isSnapShot)
        {
            SpatialROI = arguments.GetValue("SpatialROIX");
            SpatialROIY = arguments.GetValue("SpatialROIY");
        }
        else
        {
            // Linescan settings
            // Line-scan mode always reads a fixed band 4 rows high, starting at OffsetY (default
            // 760), which CaptureFrame averages into one line.
            _nodeMapService.SetValue("Height", 4);
            _nodeMapService.SetValue("OffsetY", arguments.GetValueInt("OffsetY", 760));
            SpatialROI = arguments.GetValue("SpatialROIX");
        }

        // The selector is written before the other trigger nodes, which act on the selected
        // trigger. TriggerSelector, TriggerActivation and TriggerSource are required arguments,
        // and TriggerMode defaults to off.
        TriggerSelector = arguments.GetValueOrThrowException("TriggerSelector");
        TriggerActivation = arguments.GetValueOrThrowException("TriggerActivation");
        TriggerDelay = arguments.GetValueFloat("TriggerDelay");
        TriggerSource = arguments.GetValueOrThrowException("TriggerSource");
        TriggerMode = arguments.GetValueBool("TriggerMode", false);
        SetAllGains(arguments);
        // Automatic exposure is turned off so the exposure time stays at what IntegrationTime
        // sets.
        _nodeMapService.SetValue("ExposureAuto", "Off");
        if (_nodeMapService.GetCurrentEnumValue("ExposureMode") != "Timed")
        {
            Logger.Warn("ExposureMode is not managed by TriggerSelector");
        }

        // If the packet-size node cannot be set to its maximum, the error is only logged and
        // configuration still completes.
        try
        {
            _nodeMapService.SetValueMaximum("GevSCPSPacketSize");
        }
        catch (Exception ex)
        {
            Logger.Warn(ex, "Error trying to configure max GEV size");
        }
    }

    /// <summary>
    /// Best effort: a missing node or a failed write only logs, and an already enabled flag returns
    /// without writing. GetPelrimexWarnings reports the outcome later.
    /// </summary>
    private void EnableReconnect()
    {
        if (!_nodeMapService.HasNode("ReconnectEnable"))
        {
            Logger.Warn("ReconnectEnable not found!");
            return;
        }

        if (_nodeMapService.GetValueBool("ReconnectEnable"))
            return;

        try
        {
            _nodeMapService.SetValue("ReconnectEnable", true);
        }
        catch
        {
            Logger.Warn("Could not enable reconnect");
        }
    }


    /// <summary>
    /// Fix buffers of the open stream and restart acquisition after a reconnect.
    /// </summary>
    /// <param name="reconnectedDevice">Reconnected device.</param>
    /// <param name="reconnectInformation">Reconnect information.</param>    
    private void EnsureCompatibleBuffersAndRestartAcquisition(DeviceDescriptor reconnectedDevice, DeviceReconnectInformation reconnectInformation)
    {
        Logger.Info("EnsureCompatibleBuffersAndRestartAcquisition");

        // Update the node map service to the new remote device
        _device = reconnectedDevice.OpenedDevice();
        _nodeMapService = new NodeMapService(this) { NodeMap = _device.RemoteDevice().NodeMaps()[0] };

        // Ensure the buffers have the correct size
        var dataStream = _device.DataStreams()[0].OpenedDataStream();
        var correctBufferSize = (uint)_nodeMapService.GetValueInt("PayloadSize");
        var requiresBufferReallocation = correctBufferSize != dataStream.AnnouncedBuffers()[0].Size();
        if (requiresBufferReallocation)
        {
            Logger.Debug("PayloadSize has changed. Reallocating buffers...");
            // The stream is stopped only if it was grabbing and is restarted only in that case. It
            // is flushed before its buffers are revoked and replaced.
            var isGrabbing = dataStream.IsGrabbing();
            if (isGrabbing)
                dataStream.StopAcquisition();

            dataStream.Flush(DataStreamFlushMode.DiscardAll);
            var prevNumBuffersAnnounced = dataStream.AnnouncedBuffers().Count;
            foreach (var buffer in dataStream.AnnouncedBuffers())
                dataStream.RevokeBuffer(buffer);

            // Keeps at least as many buffers as before: 3 previous buffers with a minimum of 4
            // gives 4, and 5 previous with a minimum of 4 gives 5.
            var numBuffers = Math.Max(dataStream.NumBuffersAnnouncedMinRequired(), prevNumBuffersAnnounced);
            for (var i = 0; i < numBuffers; ++i)
            {
                var buffer = dataStream.AllocAndAnnounceBuffer(correctBufferSize, IntPtr.Zero);
                dataStream.QueueBuffer(buffer);
            }

            if (isGrabbing)
                dataStream.StartAcquisition();
        }

        // The camera-side acquisition is started again only when the reconnect reports it is not
        // running.
        if (!reconnectInformation.IsRemoteDeviceAcquisitionRunning())
        {
            _nodeMapService.ExecuteCommand("AcquisitionStart");
        }
    }

    /// <summary>
    /// Each argument key is paired with its selector; SetGain skips keys that have no usable value.
    /// </summary>
    private void SetAllGains(CommandArgs arguments)
    {
        // Use tuples to track the corresponding keys
        var gainTypes = new List<(string key, string selector)>
        {
            ("AnalogGain", "AnalogAll"),
            ("DigitalAllGain", "DigitalAll"),
            ("DigitalRedGain", "DigitalRed"),
            ("DigitalGreenGain", "DigitalGreen"),
            ("DigitalBlueGain", "DigitalBlue")
        };

        foreach (var (key, selector) in gainTypes)
        {
            SetGain(key, selector, arguments);
        }
    }

    private void SetGain(string key, string gainSelector, CommandArgs arguments)
    {
        // -1 is the default for a missing key. Any value within 0.1 of -1 is skipped, so -1 and
        // -0.95 leave the gain unchanged, while 0 is written.
        var gain = arguments.GetValueFloat(key, -1f);
        if (!(Math.Abs(gain - -1f) > 0.1))
            return;

        _nodeMapService.SetValue("GainSelector", gainSelector);
        _nodeMapService.SetValue("Gain", gain);
    }

    /// <summary>
    /// Sizes everything from the node values current at this call. A later ROI or binning change
    /// therefore takes effect only after another PostCaptureFrames and PreCaptureFrames.
    /// </summary>
    public override void PreCaptureFrames()
    {
        FrameNumber = 1;

        _imageWidth = ImageWidth;
        _dataWidth = DataSizeInt * _imageWidth;

        var payloadSize = _nodeMapService.GetValueInt("PayloadSize");
        _rgbImageHeight = ImageLines;
        _rgbImage = new Mat(_rgbImageHeight, _imageWidth, MatType.CV_8UC3);

        if (!_isSnapShot)
            _lineScanImage = new Mat(1, _imageWidth, MatType.CV_8UC3);
        
        // Holds one output row: three bands, each ImageWidth samples of (int)DataSize bytes.
        _resultFrameDataBuffer = new DataBuffer(ImageWidth * 3 * (int)DataSize, 0);

        // For a white reference, every 2-byte slot gets MaxSignal, so 255 becomes bytes 255 and 0
        // on a little-endian host. ReadDataToBuffer leaves the buffer alone in this state, so each
        // callback delivers this constant row.
        if (State == StateType.TakingWhiteReference)
        {
            var max = BitConverter.GetBytes((ushort)MaxSignal);
            for (var i = 0; i < _resultFrameDataBuffer.Data.Length; i += DataSizeInt)
            {
                _resultFrameDataBuffer.Data[i] = max[0];
                _resultFrameDataBuffer.Data[i + 1] = max[1];
            }
        }

        _pinnedDataBuffer = GCHandle.Alloc(_resultFrameDataBuffer.Data, GCHandleType.Pinned);

        // Old announced buffers are revoked, and the minimum required number of PayloadSize
        // buffers is announced and queued.
        _dataStream = _device.DataStreams()[0].OpenDataStream();
        _dataStream.Flush(DataStreamFlushMode.DiscardAll);

        foreach (var announcedBuffer in _dataStream.AnnouncedBuffers())
            _dataStream.RevokeBuffer(announcedBuffer);

        var numBuffersAnnouncedMinRequired = _dataStream.NumBuffersAnnouncedMinRequired();
        for (var count = 0; count < numBuffersAnnouncedMinRequired; ++count)
        {
            var buffer = _dataStream.AllocAndAnnounceBuffer((uint)payloadSize, IntPtr.Zero);
            _dataStream.QueueBuffer(buffer);
        }

        // TLParamsLocked is set to 1 for the run and cleared in PostCaptureFrames. The host stream
        // starts before the camera's AcquisitionStart, so queued buffers are waiting when the
        // first image arrives.
        _nodeMapService.SetValue("TLParamsLocked", 1);
        _dataStream.StartAcquisition(AcquisitionStartMode.Default, DataStream.INFINITE_NUMBER);
        _nodeMapService.ExecuteCommand("AcquisitionStart");
    }

    public override void CaptureFrame()
    {
        if (_dataStream == null)
            return;
            
        // Waits for one finished camera buffer with a 5000 timeout before any conversion.
        var buffer = _dataStream.WaitForFinishedBuffer(5000);
        // Wraps the raw buffer as an 8-bit one-channel Bayer image of the cached size and
        // demosaics it into the three-channel _rgbImage.
        Cv2.CvtColor(InputArray.Create(Mat.FromPixelData(_rgbImageHeight, _imageWidth, MatType.CV_8UC1, buffer.BasePtr())), _rgbImage, ColorConversionCodes.BayerRG2RGB);

        // In snapshot mode, each image row is sent as its own frame with its own FrameNumber. A
        // false return from the callback skips the remaining rows of this image.
        if (_isSnapShot)
        {
            var frameStep = _rgbImage.Step();
            for (var i = 0; i < _rgbImageHeight; ++i)
            {
                ReadDataToBuffer(in _rgbImage, i, frameStep);
                if (!OnFrameCallback.OnFrame(_resultFrameDataBuffer, PrecisionTime.UtcTicks, FrameNumber))
                    break;
                FrameNumber++;
            }
        }
        else
        {
            // Area interpolation to a height of 1 makes each output pixel the mean of its column
            // over all rows in the band.
            Cv2.Resize(_rgbImage, _lineScanImage, new OpenCvSharp.Size(_imageWidth, 1), 0, 0, InterpolationFlags.Area);
            ReadDataToBuffer(in _lineScanImage);
            OnFrameCallback.OnFrame(_resultFrameDataBuffer, PrecisionTime.UtcTicks, FrameNumber++);
        }

        // Returns the buffer to the stream so the camera can fill it again.
        _dataStream.QueueBuffer(buffer);
    }

    /// <summary>
    /// Copies one row of an 8-bit three-channel image into the band-interleaved buffer. Channel k
    /// of pixel x goes to byte k*_dataWidth + 2x, so with width 1000, x = 5 lands at 10, 2010 and
    /// 4010. Only the first byte of each 2-byte slot is written; row*frameStep selects the row.
    /// </summary>
    private unsafe void ReadDataToBuffer(in Mat cvImage, int row = 0, long frameStep = 0)
    {
        // Outside RunMode, the buffer keeps its previous contents.
        if (State != StateType.RunMode)
            return;

        var cvDataPtr = (byte*)(cvImage.Data + row * frameStep);
        fixed (byte* resultFrameDataPtr = _resultFrameDataBuffer.Data)
        {
            for (var x = 0; x < _imageWidth; x++)
            {
                var rgb = (Vec3b*)(cvDataPtr + x * sizeof(Vec3b));
                var pos = x * DataSizeInt;
                resultFrameDataPtr[pos] = rgb->Item0;
                (resultFrameDataPtr + _dataWidth)[pos] = rgb->Item1;
                (resultFrameDataPtr + 2 * _dataWidth)[pos] = rgb->Item2;
            }
        }
    }

    /// <summary>
    /// Undoes PreCaptureFrames in order. The camera stops first, KillWait wakes a blocked
    /// WaitForFinishedBuffer, and then the stream is stopped, flushed, emptied of buffers and
    /// disposed. Stream errors are logged, not thrown, leaving _dataStream set for a later attempt.
    /// </summary>
    public override void PostCaptureFrames()
    {
        _nodeMapService.ExecuteCommand("AcquisitionStop");

        if (_dataStream != null)
        {
            try
            {
                _dataStream.KillWait();
                try
                {
                    _dataStream.StopAcquisition(AcquisitionStopMode.Default);
                }
                catch (Exception ex) when (ex.Message.Contains("Stream is not started"))
                {
                    // These are the "allowable exceptions thrown when stream not started - see example code: 
                    // https://github.com/PELRIMEX-Imaging-Development-Systems-GmbH/pelrimex-peak-with-ueyetl-comparison/blob/6.0_patch/07_Events/FirstSteps/pelrimex_peak_event_example.cpp#L222
                    Logger.Debug(ex, "Stream not started, ignore and try to close any way");
                }
                
                _dataStream.Flush(DataStreamFlushMode.DiscardAll);
                foreach (var buffer in _dataStream.AnnouncedBuffers())
                    _dataStream.RevokeBuffer(buffer);

                _dataStream.Dispose();
                _dataStream = null;
            }
            catch (Exception ex)
            {
                //We can try again on next dispose. But we should not throw exceptions.
                Logger.Warn(ex, "Failed to close all streams");
            }
        }

        _nodeMapService.SetValue("TLParamsLocked", 0);
        _rgbImage?.Dispose();
        _lineScanImage?.Dispose();
        // The pinned handle and result buffer are released here, so another run needs
        // PreCaptureFrames again.
        _pinnedDataBuffer.Free();
        _resultFrameDataBuffer = null;
    }

    /// <summary>
    /// _isDisposed is set first, so a repeated call reaches only base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (!_isDisposed)
        {
            _isDisposed = true;
            if (disposing)
            {
                // The handlers and the device go before the library is closed, pairing with
                // Library.Initialize in Initialize.
                _removeDeviceManagerHandlers?.Invoke();
                _device?.Dispose();
                Library.Close();
                Logger.Debug("Camera disposed");
            }
        }

        base.Dispose(disposing);
    }
}
