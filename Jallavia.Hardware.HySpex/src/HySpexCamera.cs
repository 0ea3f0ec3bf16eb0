/*
 * Wraps a HySpex SDK camera as a device camera. A shared CameraManager is built lazily under a
 * lock and rebuilt when a new HySpex settings folder is given. Each HySpexCamera finds its
 * hyspex.Camera in that manager by id during Initialize. A capture runs PreCaptureFrames (frame
 * offset, buffer, start), then repeated CaptureFrame calls (copy bytes, timestamp, temperature,
 * callback), then PostCaptureFrames (stop and wait for Stopped). The manager, logger callback,
 * instance counter and master/slave event are static, so all instances share them; a master and a
 * slave camera order their start and stop through that event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using hyspex;
using Jallavia.Breeze.Api.ErrorHandling;
using Jallavia.Breeze.Api.Util;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Diagnostic;
using Jallavia.Hardware.Device.Util;
using LogManager = NLog.LogManager;

namespace Jallavia.Hardware.HySpex;

public class HySpexCamera : Device.Devices.Cameras.Camera, IModes, ITemperatureCamera
{
    /// <summary>
    /// Pairs a temperature reading with the UTC ticks at which it was taken, so CaptureFrame can
    /// tell when a reading is old.
    /// </summary>
    public record TemperatureTime(float Value, long UtcTicks);

    /// <summary>
    /// DateTime ticks are 100 ns each, so 100_000_000 ticks is ten seconds: during capture the
    /// sensor temperature is re-read at most about once per ten seconds of frame timestamps.
    /// </summary>
    private const long TemperatureDiffTicks = 100_000_000;
    /// <summary>
    /// Taken only inside Instance, so two threads cannot build or replace the shared CameraManager
    /// at the same time.
    /// </summary>
    private static readonly Lock LockObject = new Lock();
    private static CameraManager _instance;
    private static HySpexLoggerCallback _hyspexLoggerCallback;
    /// <summary>
    /// Created only by a camera initialized as Master; every instance in the process sees the same
    /// event, so a non-master instance acts as the slave side of the handshake.
    /// </summary>
    private static ManualResetEventSlim _masterSlaveEvent;
    /// <summary>
    /// Cleared by PreCaptureFrames for a reference capture and set again by PostCaptureFrames, so a
    /// reference capture runs without the handshake.
    /// </summary>
    private static bool _isMasterSlaveSequenceActive;
    /// <summary>
    /// Raised in the constructor and lowered in Dispose; the shared manager and logger callback are
    /// disposed when it reaches zero, and the logger callback stops forwarding error events at
    /// zero.
    /// </summary>
    private static int _instanceCounter;

    /// <summary>
    /// Added to host nanosecond timestamps (after dividing by 100) to turn them into DateTime
    /// ticks.
    /// </summary>
    private readonly static long EpochTicks = DateTime.UnixEpoch.Ticks;
    private readonly static NLog.Logger Logger = LogManager.GetCurrentClassLogger();

    private hyspex.Camera _camera;
    private DataBuffer _dataBuffer;
    private string _previousTrigger;
    private int _bufferSize;
    /// <summary>
    /// Frame number of the last frame handed to a callback; PreCaptureFrames turns it into the
    /// offset for the next run.
    /// </summary>
    private long _currentFrame;
    /// <summary>
    /// Added to SDK frame numbers so numbering continues across capture runs instead of restarting
    /// at zero.
    /// </summary>
    private long _frameNumberOffset;
    private bool _isDisposed;
    private bool _master;
    /// <summary>
    /// Static because it belongs to the shared manager; Instance compares it with the requested
    /// path to decide whether to rebuild.
    /// </summary>
    private static string _settingsFolderPath;
    private ImageOptions _imageOption;
    /// <summary>
    /// An empty value means RgbBands reads the camera's default R, G and B channels instead.
    /// </summary>
    private string _customRgbBands = string.Empty;
    /// <summary>
    /// When set, CaptureFrame drops frames recorded before the stage reported its target speed.
    /// </summary>
    private bool _synchronizeWithStage;

    public HySpexCamera(IRuntime runtime)
        : base(runtime)
    {
        _instanceCounter++;
    }

    /// <summary>
    /// The flag alone is not enough: without a master the event was never created, so the handshake
    /// is skipped.
    /// </summary>
    private bool ShouldPerformMasterSlaveSequence =>_isMasterSlaveSequenceActive && _masterSlaveEvent != null;

    /// <summary>
    /// True only when the folder exists and holds at least one file whose extension is ".set", in
    /// any letter case.
    /// </summary>
    private static bool IsHySpexDirectory(string settingsFilePath)
    {
        return
            Directory.Exists(settingsFilePath)
            && Directory
                .GetFiles(settingsFilePath)
                .Any(
                    f =>
                        string.Equals(
                            Path.GetExtension(f),
                            ".set",
                            StringComparison.InvariantCultureIgnoreCase
                        )
                );
    }

    /// <summary>
    /// Returns the process-wide manager. It is rebuilt if none exists, or if the path differs from
    /// the current one and holds .set files. A differing path without .set files keeps the old
    /// manager and the old path. The first call builds a manager even when the path is not a HySpex
    /// folder.
    /// </summary>
    public static CameraManager Instance(CommandArgs arguments)
    {
        using var scope = LockObject.EnterScope();

        var setFilePath = arguments.GetValue("SetFilePath", HySpexHelper.GetHySpexDefaultHome());
        // An argument that is present but empty falls back to the default HySpex home as well.
        if (string.IsNullOrEmpty(setFilePath))
        {
            setFilePath = HySpexHelper.GetHySpexDefaultHome();
        }

        if (_instance == null || (_settingsFolderPath != setFilePath && IsHySpexDirectory(setFilePath)))
        {
            // The old manager and logger callback are disposed before their replacements are
            // created, so only one of each is alive at a time.
            _instance?.Dispose();
            _hyspexLoggerCallback?.Dispose();
            _settingsFolderPath = setFilePath;

            Logger.Info("HySpexLibrary version: " + CameraManager.getLibraryVersion());
            Logger.Info("Set path: " + setFilePath);

            global::hyspex.Logger.createInstance(false);
            _hyspexLoggerCallback = new HySpexLoggerCallback(arguments.OnError);
            _instance = new CameraManager();
            _instance.readSettingsFromPath(_settingsFolderPath);
            try
            {
                // A native SEH fault from detection, wrapped by reflection, is rethrown as an
                // InvalidOperationException naming the cause.
                _instance.detectCameras(false);
            }
            catch (TargetInvocationException e) when (e.InnerException is SEHException)
            {
                throw new InvalidOperationException("Runtime DLL files in conflict.", e);
            }
        }

        return _instance;
    }

    public static bool HasInstance => _instance != null;

    /// <summary>
    /// The setter rounds to the nearest microsecond value (e.g. 1234.6 becomes 1235) and keeps the
    /// current frame rate and averaging.
    /// </summary>
    public override float IntegrationTime
    {
        get => _camera.getIntegrationTime();
        set => AdjustCaptureParameters((uint)(value + 0.5), FrameRate, (ushort)FramesToAverage);
    }

    /// <summary>
    /// The value starts at 0, which is what is returned if the SDK call leaves it untouched.
    /// </summary>
    public override float MaxFrameRate
    {
        get
        {
            double frameRate = 0;
            _camera.getParameter("max_framerate", ref frameRate);
            return (float)frameRate;
        }
    }

    /// <summary>
    /// Builds the shared manager if needed, then lists the id of every detected camera in index
    /// order.
    /// </summary>
    public static string[] GetAvailableDevices(CommandArgs arguments)
    {
        var devices = new List<string>();
        var cameraManager = Instance(arguments);
        for (uint i = 0; i < cameraManager.getCount(); i++)
        {
            devices.Add(cameraManager.getCameraByIndex(i).getId());
        }

        return devices.ToArray();
    }

    /// <summary>
    /// Applies integration time, frame rate and averaging together so their limits can be checked
    /// against each other. Acquisition is stopped first when IsCapturing reports true and restarted
    /// in the finally block, even after an exception. The frame period is in microseconds and
    /// rounded: 300 fps gives 1e6/300 + 0.5 = 3333.8, truncated to 3333.
    /// </summary>
    protected void AdjustCaptureParameters(uint integrationTime, double frameRate, ushort averageFrames)
    {
        Logger.Debug(
            "adjustCaptureParameters with - integrationtime: "
            + integrationTime
            + ", framerate: "
            + frameRate
            + " average frames: "
            + averageFrames
        );

        if (IsCapturing())
        {
            _camera.stopAcquisition();
        }

        try
        {
            var oldFramePeriod = _camera.getFramePeriod();

            double maxFramerate = MaxFrameRate;
            var newFramePeriod = (uint)(1000000 / frameRate + 0.5);
            // A rate above the maximum is replaced by the maximum's period, truncated: a maximum
            // of 400 fps gives 2500.
            if (frameRate > maxFramerate)
            {
                if (1000000 % (int)maxFramerate == 0)
                {
                    newFramePeriod = (uint)(1000000 / maxFramerate);
                }
                else
                {
                    newFramePeriod = (uint)(1000000 / maxFramerate);
                }
            }

            // The integration time is only tried when the new period was accepted; if the period
            // was refused, neither value changes.
            if (
                _camera.setFramePeriod(newFramePeriod) == ReturnCode.PLUGIN_OK
                && _camera.setIntegrationTime(integrationTime) != ReturnCode.PLUGIN_OK
            )
            {
                // Reset the previous frame period value to ensure the IT value is correct when rolling back.
                _camera.setFramePeriod(oldFramePeriod);
            }

            // Starts at 200 so a camera without a readout_time parameter still gets a margin.
            uint readoutTime = 200;
            _camera.getParameter("readout_time", ref readoutTime);
            Logger.Debug("readout_time: " + readoutTime);
            // Integration plus readout must fit in one frame period. With period 3333, readout 200
            // and a requested 3200, 3400 > 3333, so the integration time is set to 3133. The check
            // uses the requested value, not the one the camera kept.
            if (integrationTime + readoutTime > newFramePeriod)
            {
                Logger.Debug(
                    "integration time exceeded max, changing to highest possible: "
                    + (newFramePeriod - readoutTime)
                );
                _camera.setIntegrationTime(newFramePeriod - readoutTime);
            }

            // Averaging is applied last, whatever happened to the timing values.
            _camera.setAverageFrames(averageFrames);
        }
        finally
        {
            if (IsCapturing())
            {
                StartAcquisition();
            }
        }
    }

    public override int FramesToAverage
    {
        get => _camera.getAverageFrames();
        // IntegrationTime is truncated here, not rounded as in its own setter.
        set => AdjustCaptureParameters((uint)IntegrationTime, FrameRate, (ushort)value);
    }

    /// <summary>
    /// Bands are shown joined by ';'. The setter parses each field with int.Parse, so a non-numeric
    /// field throws FormatException, and an SDK refusal throws ArgumentException.
    /// </summary>
    public override string SpectralROI
    {
        get
        {
            if (_camera.getSpectralROISupport())
            {
                return string.Join(";", _camera.getSpectralROI());
            }

            return "SPECTRAL_NOT_SUPPORTED";
        }
        set
        {
            var rc = _camera.setSpectralROI(new IntVector(value.Split(';').Select(int.Parse)));
            if (rc != ReturnCode.PLUGIN_OK)
            {
                throw new ArgumentException("Could not set spectral roi, S/N:" + SerialNumber);
            }
        }
    }

    public override string SpatialROI
    {
        get
        {
            uint spatialROIStartPixel = 0;
            uint spatialROIPixelCount = 0;

            var rc = _camera.getSpatialROI(ref spatialROIStartPixel, ref spatialROIPixelCount);

            // Any return code other than NotSupported or PLUGIN_OK makes the getter throw.
            return rc switch
            {
                ReturnCode.NotSupported => "SPATIAL_NOT_SUPPORTED",
                ReturnCode.PLUGIN_OK => spatialROIStartPixel + ";" + spatialROIPixelCount,
                _ => throw new ArgumentException("Unsupported result")
            };
        }
        // Expects "start;count"; fields after the second are ignored and fewer than two throw
        // IndexOutOfRangeException.
        set => _camera.setSpatialROI(uint.Parse(value.Split(";")[0]), uint.Parse(value.Split(";")[1]));
    }

    /// <summary>
    /// Reported as 1e6 divided by the frame period in microseconds, e.g. a period of 2500 gives 400
    /// fps; 0 when there is no camera yet or the period is 0.
    /// </summary>
    public override float FrameRate
    {
        get
        {
            if (_camera != null)
            {
                var frameTime = _camera.getFramePeriod();
                if (frameTime > 0)
                {
                    return 1e6f / frameTime;
                }
            }

            return 0;
        }
        set
        {
            // Keeps the camera's current integration time and averaging and only changes the
            // period.
            AdjustCaptureParameters(_camera.getIntegrationTime(), value, (ushort)FramesToAverage);
            Logger.Debug("FrameRate changed to: " + FrameRate);
        }
    }

    /// <summary>
    /// A frame is laid out with spatial pixels as width and spectral bands as height.
    /// </summary>
    public override int ImageWidth => (int)_camera.getSpatialSize();

    public override int ImageHeight => (int)_camera.getSpectralSize();

    public override string Wavelengths => HySpexHelper.GetWavelengthsFromVector(_camera.getSpectralCalibrationMatrix());

    public override string AllWavelengths => HySpexHelper.GetWavelengthsFromVector(_camera.getFullSpectralCalibrationMatrix());

    public override float MaxSignal => _camera.getMaxPixelValue();

    public string ImageOption => _imageOption.ToString();

    /// <summary>
    /// Any exception while reading gives "N/A", so error messages that embed the serial number do
    /// not throw themselves.
    /// </summary>
    public string SerialNumber
    {
        get
        {
            try
            {
                return _camera.getSerialNumber().ToString();
            }
            catch
            {
                return "N/A";
            }
        }
    }

    /// <summary>
    /// A positive TemperatureForTest replaces the sensor reading. On SDK failure the error is
    /// logged and the initial 0 is returned unless the call wrote a value.
    /// </summary>
    public override float Temperature
    {
        get
        {
            if (TemperatureForTest > 0)
            {
                return TemperatureForTest;
            }
            double temperature = 0;
            var rc = _camera.getSensorTemperature(ref temperature);
            if (rc != ReturnCode.PLUGIN_OK)
            {
                Logger.Error("Getting of sensor temperature returned: " + rc + ", S/N:" + SerialNumber);
            }
            return (float)temperature;
        }
    }

    public float TemperatureForTest { get; set; }

    public TemperatureTime CurrentTemperatureTime { get; set; }

    /// <summary>
    /// One row per spectral band, two coefficients per row, filled in Initialize from the
    /// compensation model.
    /// </summary>
    public float[,] TemperatureAdjustment { get; set; }

    public float TemperatureDiff { get; set; }

    public override DataSize DataSize => DataSize.UInt16;

    public override Interleave Interleave => Interleave.BIL;

    public override string GetName => "HySpex SDK";

    public override string GetCameraType => _camera?.getId();

    /// <summary>
    /// Custom bands win when set. Otherwise the default_R, default_G and default_B parameters are
    /// read and shifted from one-based to zero-based, e.g. 55, 31 and 11 give "54;30;10". A missing
    /// camera leaves all three at 0.
    /// </summary>
    public override string RgbBands
    {
        get
        {
            if (_customRgbBands.Length > 0)
            {
                return _customRgbBands;
            }

            uint[] defaultRgbChannels = new uint[3];
            string[] channelNames = { "R", "G", "B" };
            for (int i = 0; i < defaultRgbChannels.Length; i++)
            {
                _camera?.getParameter("default_" + channelNames[i], ref defaultRgbChannels[i]);
            }

            return $"{BandToString(defaultRgbChannels[0])};{BandToString(defaultRgbChannels[1])};{BandToString(defaultRgbChannels[2])}";
        }
        set => _customRgbBands = value;
    }

    /// <summary>
    /// 0 is kept as "0" rather than becoming -1; any other band drops by one.
    /// </summary>
    private static string BandToString(uint band)
    {
        return band == 0 ? "0" : (band - 1).ToString();
    }

    public override string ReadoutTime
    {
        get
        {
            uint readoutTime = 0;
            _camera?.getParameter("readout_time", ref readoutTime);
            return $"{readoutTime}";
        }
    }

    /// <summary>
    /// Copies eight bytes per pixel of the full frame (height × width × 8) and returns them as a
    /// Base64 string.
    /// </summary>
    public override string ReMatrix
    {
        get
        {
            var reMatrix = _camera.getREMatrix();
            byte[] reMatrixBytes = new byte[ImageHeight * ImageWidth * 8];
            reMatrix.copyToBytes(reMatrixBytes);
            return Convert.ToBase64String(reMatrixBytes);
        }
    }

    /// <summary>
    /// The setter only reacts to "Internal" or "External" in any case; other values, such as the
    /// "Default" passed by Initialize, leave the trigger unchanged.
    /// </summary>
    public string Trigger
    {
        get => _camera.getUseExternalTrigger() ? "External" : "Internal";
        set
        {
            if (value.EqualsIgnoreCase("Internal"))
            {
                _camera.setUseExternalTrigger(false);
            }

            if (value.EqualsIgnoreCase("External"))
            {
                _camera.setUseExternalTrigger(true);
            }
        }
    }

    /// <summary>
    /// Lists the selected camera's lenses as "id#name"; an unknown camera gives an empty array.
    /// </summary>
    public static string[] GetModes(CommandArgs arguments)
    {
        var selectedCamera = GetCameraByName(in arguments);

        var modes = selectedCamera?.getLensCount() ?? 0;

        var modesList = new List<string>();
        for (uint id = 0; id < modes; id++)
        {
            modesList.Add($"{id}#{selectedCamera.getLensNameFromId(id)}");
        }

        return modesList.ToArray();
    }

    /// <summary>
    /// The id must parse as uint, else FormatException; a refused lens throws ArgumentException
    /// with the numeric code and a readable form of it.
    /// </summary>
    public void SetMode(string modeId)
    {
        var rc = _camera.useLensId(uint.Parse(modeId));
        if (rc != ReturnCode.PLUGIN_OK)
        {
            throw new ArgumentException(
                $"Could not set Lens id: '{modeId}', code: {(int)rc}, reason: {FormatReturnCode(rc)}"
            );
        }
    }

    /// <summary>
    /// Turns an enum name into lower-case words, e.g. PLUGIN_OK becomes "plugin ok".
    /// </summary>
    private static string FormatReturnCode(ReturnCode code)
    {
        return code.ToString().Replace("_", " ").ToLower();
    }

    public string GetMode()
    {
        return _camera.getLensName();
    }

    /// <summary>
    /// Any status other than Open reads as closed.
    /// </summary>
    public override bool Shutter => _camera.getShutterStatus() == ShutterStatus.Open;

    /// <summary>
    /// Failures here and in CloseShutter are only logged as warnings, so callers never see an
    /// exception from the SDK result.
    /// </summary>
    public override void OpenShutter()
    {
        var rc = _camera.openShutter();
        if (rc != ReturnCode.PLUGIN_OK)
        {
            Logger.Warn("Opening of shutter returned: " + rc);
        }
    }

    public override void CloseShutter()
    {
        var rc = _camera.closeShutter();
        if (rc != ReturnCode.PLUGIN_OK)
        {
            Logger.Warn("Closing of shutter returned: " + rc);
        }
    }

    /// <summary>
    /// The order of steps matters. The camera must pass readyForInit and init before the lens,
    /// trigger and averaging are set. Averaging goes through AdjustCaptureParameters, so the camera
    /// must already be initialized. An abort during cooling returns early, leaving the camera
    /// uninitialized.
    /// </summary>
    public override void Initialize(CommandArgs arguments)
    {
        _camera = GetCameraByName(in arguments);

        // The error message lists every detected id so a wrong CameraType can be corrected.
        if (_camera == null)
        {
            var cameraManager = Instance(arguments);
            var cameraType = arguments.GetValue("CameraType", "");
            var message = new StringBuilder();
            message.AppendLine("Could not find requested camera:");
            message.AppendLine(cameraType);
            message.AppendLine();
            message.AppendLine("Available cameras are:");
            message.AppendLine();
            for (uint i = 0; i < cameraManager.getCount(); i++)
            {
                message.AppendLine(cameraManager.getCameraByIndex(i).getId());
            }

            throw new InvalidOperationException(message.ToString());
        }

        var bufferSize = arguments.GetValueInt("BufferSize", 1024);
        var bufferSizePreProc = arguments.GetValueInt("BufferSizePreProcessing", 128);
        var progress = arguments.ProgressManager;
        // Polls every 500 ms and shows the current temperature in the progress text while the
        // camera is not ready.
        while (!_camera.readyForInit())
        {
            if (progress.IsAborted())
            {
                return;
            }

            progress.InfoText = $"Camera {_camera.getId()} is cooling down. " +
                $"Current temperature: {DataFormat.FormatTemperature(Temperature)}";
            ThreadUtil.Sleep(500);
        }

        // Buffer sizes come from the arguments, 1024 and 128 by default.
        _camera.init((uint)bufferSize, (uint)bufferSizePreProc);

        var lensId = arguments.GetValue("LensId", "0");
        Logger.Debug("Setting lens to id '" + lensId + "'");
        SetMode(lensId);

        _camera.initAcquisition();

        // Only an explicit ExternalTrigger argument changes the trigger here; without it the
        // camera keeps its current setting.
        if (arguments.Contains("ExternalTrigger"))
        {
            _camera.setUseExternalTrigger(arguments.GetValueBool("ExternalTrigger", false));
        }

        FramesToAverage = arguments.GetValue<int>("FramesToAverage", 1);

        SetMotorType(arguments.GetValue("MotorType", "translation"));

        var modelId = (int)_camera.getModelId();
        // Temperature compensation is only read for model pelrimex -1 and 300.
        var hasTempComp = modelId is -1 or 300;

        if (hasTempComp)
        {
            var temperatureCompensation = _camera.getTemperatureCompensationModel();
            // The list holds two values per band: the first ImageHeight values fill column 0 and
            // the next ImageHeight fill column 1, e.g. with 186 bands indices 0–185 and 186–371.
            // TemperatureDiff defaults to 0.5.
            if (temperatureCompensation != null && temperatureCompensation.getList().Count > 0)
            {
                var tempAdjustments = temperatureCompensation.getList();
                TemperatureAdjustment = new float[ImageHeight, 2];
                for (var i = 0; i < TemperatureAdjustment.GetLength(0); i++)
                {
                    TemperatureAdjustment[i, 0] = (float)tempAdjustments[i];
                    TemperatureAdjustment[i, 1] = (float)tempAdjustments[TemperatureAdjustment.GetLength(0) + i];
                }

                TemperatureDiff = arguments.GetValue<float>("TemperatureDiff", 0.5f);
            }
        }

        // The text is matched against the end of each option name; RAW_BP is used when nothing
        // matches.
        _imageOption = GetImageOption(arguments.GetValue("ImageOption", "RAW_BP"));

        // Only a Master creates the shared event and turns the handshake on; other cameras in the
        // process then follow the slave branches.
        if (arguments.GetValue("ControlMode", "Disabled").EqualsIgnoreCase("Master"))
        {
            _master = true;
            _masterSlaveEvent = new ManualResetEventSlim();
            _isMasterSlaveSequenceActive = true;
        }

        Trigger = arguments.GetValue("Trigger", "Default");

        CameraPushesFrames = false;
        if (CameraPushesFrames)
        {
            StartAcquisition();
            Task.Run(() =>
            {
                while (!_isDisposed)
                {
                    CaptureFrame(OnFrameCallback);
                }
            });
        }
    }

    /// <summary>
    /// The field of view is only replaced when the helper returns a positive value.
    /// </summary>
    public override void SetMotorType(string type)
    {
        var fieldOfView = HySpexHelper.GetFieldOfView(_camera, type);
        if (fieldOfView > 0)
        {
            FieldOfView = (float)fieldOfView;
        }
    }

    /// <summary>
    /// Returns the first enum member in declaration order whose name ends with the given text;
    /// empty or unmatched text gives RAW_BP.
    /// </summary>
    private static ImageOptions GetImageOption(string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            foreach (ImageOptions option in Enum.GetValues<ImageOptions>())
            {
                if (option.ToString().EndsWith(value))
                {
                    return option;
                }
            }
        }
        return ImageOptions.RAW_BP;
    }

    /// <summary>
    /// Matches the CameraType argument exactly and with case against each camera id; null when
    /// nothing matches.
    /// </summary>
    private static hyspex.Camera GetCameraByName(in CommandArgs arguments)
    {
        var cameraType = arguments.GetValue("CameraType", "");
        var cameraManager = Instance(arguments);
        for (uint i = 0; i < cameraManager.getCount(); i++)
        {
            var camera = cameraManager.getCameraByIndex(i);
            if (cameraType == camera.getId())
            {
                return camera;
            }
        }

        return null;
    }

    /// <summary>
    /// A HySpex stepper table attaches its stage metadata and turns on frame dropping until target
    /// speed; any other motor detaches it.
    /// </summary>
    public override void SetMotorForScan(Device.Devices.Motors.MotorDriver motor)
    {
        if (motor is HySpexStepperTableMotor hySpexMotor)
        {
            _camera.setIncludeStageMetadata(hySpexMotor.TranslationStage);
            _synchronizeWithStage = true;
        }
        else
        {
            _camera.setIncludeStageMetadata(null);
            _synchronizeWithStage = false;
        }
    }

    /// <summary>
    /// Runs pre-acquisition and blocks until it completes, only when frames are pulled rather than
    /// pushed.
    /// </summary>
    public override void PreCaptureWarmup()
    {
        if (!CameraPushesFrames)
        {
            _camera.preAcquisition();
            _camera.waitForPreAcquisitionComplete();
        }
    }

    /// <summary>
    /// Must run before CaptureFrame: it sets the frame offset, allocates the shared buffer and
    /// starts acquisition. The buffer holds two bytes per pixel to match the UInt16 data size. A
    /// reference capture switches the handshake off and forces the internal trigger, saving the
    /// previous trigger for PostCaptureFrames.
    /// </summary>
    public override void PreCaptureFrames()
    {
        _frameNumberOffset = _currentFrame;
        _currentFrame = 0;

        CurrentTemperatureTime = new TemperatureTime(Temperature, PrecisionTime.UtcTicks);
        var bufferElementCount = ImageHeight * ImageWidth;
        _bufferSize = bufferElementCount * 2;
        byte[] buffer = new byte[_bufferSize];

        _dataBuffer = new DataBuffer(ref buffer);

        if (OnFrameCallback.IsReferenceCapture && _isMasterSlaveSequenceActive)
        {
            _isMasterSlaveSequenceActive = false;
            _previousTrigger = Trigger;
            Trigger = "Internal";
        }

        if (!CameraPushesFrames)
        {
            StartAcquisition();
        }
    }

    /// <summary>
    /// Timeout in milliseconds is 3000 plus 1.1 times the frame period divided by 1000, in integer
    /// arithmetic: a period of 2500 gives 3000 + 275000/100000 = 3002.
    /// </summary>
    private void StartAcquisition()
    {
        var timeout = 3000 + 110 * _camera.getFramePeriod() / 100000;

        if (ShouldPerformMasterSlaveSequence)
        {
            if (_master)
            {
                // Wait for the reference grabber to be ready, then set the event input and start the acquisition
                _masterSlaveEvent.Wait();
                _camera.setEventOutputEnabled(true);
                var rc = _camera.startAcquisition(timeout);
                if (rc != ReturnCode.PLUGIN_OK)
                {
                    throw new Exception(
                        $"Could not start acquisition: timeout {timeout} ms, error code: {rc}, S/N:{SerialNumber}"
                    );
                }
                // Reset right away so PostCaptureFrames waits for the slave's next signal, not
                // this one.
                _masterSlaveEvent.Reset();
            }
            else
            {
                // If camera is in slave mode, we start the acquisition without waiting, set the event to signal the
                // master, then wait for the external event to start imaging
                var rc = _camera.startAcquisitionNoWait();
                if (rc != ReturnCode.PLUGIN_OK)
                {
                    throw new Exception($"Could not start acquisition no wait: error code: {rc}, S/N:{SerialNumber}");
                }

                // Set only after the slave is armed, releasing the master waiting in its branch.
                _masterSlaveEvent.Set();
            }
        }
        else
        {
            var rc = _camera.startAcquisition(timeout);
            if (rc != ReturnCode.PLUGIN_OK)
            {
                throw new Exception(
                    $"Could not start acquisition: timeout {timeout} ms, error code: {rc}, S/N:{SerialNumber}"
                );
            }
        }
    }

    /// <summary>
    /// Uses the callback held by the base class.
    /// </summary>
    public override void CaptureFrame()
    {
        CaptureFrame(OnFrameCallback);
    }

    /// <summary>
    /// Pulls one image per call. Nothing is delivered, and _currentFrame is not updated, when the
    /// callback is null or the image is empty. Every delivered frame is copied into the same
    /// DataBuffer, so the callback must use or copy the data before the next call.
    /// </summary>
    public void CaptureFrame(OnFrameCallback callback)
    {
        var image = _camera.getNextImage(_imageOption, 500);

        if (callback == null || image.buffer.size == 0)
        {
            return;
        }

        if (_synchronizeWithStage)
        {
            // Frames taken before the stage reached its target speed are dropped, unless the
            // callback asks to ignore frames.
            if (!callback.IgnoreFrames && !image.stage.target_speed_reached)
            {
                return;
            }
        }

        // Host nanoseconds divided by 100 become ticks: 1_500_000_000 ns gives 15_000_000 ticks,
        // 1.5 s after the Unix epoch.
        var timestamp = EpochTicks + (long)(image.timestamp_host_ns / 100);
        image.buffer.copyToBytes(_dataBuffer.Data);
        var frameNumber = (long)image.stat.frame_number + _frameNumberOffset;
        var behindFrames = (int)image.stat.behind_frames;

        // Re-reads the sensor only when the last reading is more than ten seconds older than this
        // frame; other frames reuse the cached value.
        if (timestamp - CurrentTemperatureTime.UtcTicks > TemperatureDiffTicks)
        {
            CurrentTemperatureTime = new TemperatureTime(Temperature, timestamp);
        }

        callback.OnFrame(_dataBuffer, timestamp, frameNumber, behindFrames, CurrentTemperatureTime.Value);
        // Stored so the next PreCaptureFrames can continue numbering from here.
        _currentFrame = frameNumber;
    }

    /// <summary>
    /// Releases the last image and stops acquisition. With the handshake on, the master stops,
    /// turns off its event output and signals the slave; the slave waits for that signal before
    /// stopping. It then waits for the Stopped status, checking every 50 ms for up to five seconds.
    /// </summary>
    public override void PostCaptureFrames()
    {
        if (!CameraPushesFrames)
        {
            _camera.releaseImage();

            if (ShouldPerformMasterSlaveSequence)
            {
                if (_master)
                {
                    // Stop reference capture, then disable the event input and signal slave camera
                    _camera.stopAcquisition();
                    _camera.setEventOutputEnabled(false);
                    _masterSlaveEvent.Set();
                }
                else
                {
                    // Wait for master to capture reference, then stop acquisition
                    _masterSlaveEvent.Wait();
                    _camera.stopAcquisition();
                    _masterSlaveEvent.Reset();
                }
            }
            else
            {
                _camera.stopAcquisition();
            }

            // Tests the event rather than the flag because PreCaptureFrames cleared the flag for
            // this reference capture; both the handshake and the saved trigger are restored.
            if (OnFrameCallback.IsReferenceCapture && _masterSlaveEvent != null)
            {
                _isMasterSlaveSequenceActive = true;
                Trigger = _previousTrigger;
            }

            ThreadUtil.AwaitOrThrow(
                () => _camera.getAcquisitionStatus() == AcquisitionStatus.Stopped,
                new Time.MilliSeconds(50),
                Time.FiveSeconds,
                "Failed to acquire STOPPED status");
        }
    }

    public override HySpexHeader BinaryHeader => HySpexHelper.CreateHeader(_camera, _settingsFolderPath);

    /// <summary>
    /// Working distance and field of view start at 0 and stay there if the SDK does not fill them.
    /// </summary>
    public override void AddSpecificProperties(MetaDictionary dictionary)
    {
        dictionary.Add("FramesToAverage", FramesToAverage);
        dictionary.Add("Lens", _camera.getLensNameFromId(_camera.getLensId()));
        dictionary.Add("SerialNumber", SerialNumber);
        double workingDistance = 0;
        _camera.getLensWorkingDistance(ref workingDistance);
        dictionary.Add("LensWorkDistance", workingDistance);
        double fieldOfView = 0;
        _camera.getLensFieldOfView(ref fieldOfView);
        // The lens angle is converted from radians to degrees, e.g. 0.5 rad becomes about 28.65.
        dictionary.Add("LensDegree", fieldOfView * (180 / Math.PI));
    }

    /// <summary>
    /// Appends header fields as indented "name = value" lines; a null header adds nothing.
    /// </summary>
    public override void AddHeaderValues(StringBuilder sb, HySpexHeader header)
    {
        if (header == null)
        {
            return;
        }
        sb.Append($"  Frameperiod = {header.frameperiod}\n");
        sb.Append($"  Number of frames = {header.numberOfFrames}\n");
        sb.Append($"  Aperture size = {header.apertureSize}\n");
        sb.Append($"  dw = {header.dw}\n");
        // Any positive calibration flag is written as 1, anything else as 0.
        if (header.calibAvailable > 0)
        {
            sb.Append($"  CalibAvailable = {1}\n");
        }
        else
        {
            sb.Append($"  CalibAvailable = {0}\n");
        }

        sb.Append($"  Number of background = {header.numberOfBackground}\n");
        sb.Append($"  Pixelsize x = {header.pixelSizeX}\n");
        sb.Append($"  Pixelsize y = {header.pixelSizeY}\n");
        sb.Append($"  ID = {header.ID}\n");
        sb.Append($"  Serialnumber = {header.serialNumber}\n");
    }

    /// <summary>
    /// Runs once. Errors while stopping the camera, and any later error, are swallowed so disposal
    /// always reaches base.Dispose. The last instance disposes the shared manager and logger
    /// callback, and a master also clears the shared event and flag.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        if (disposing)
        {
            try
            {
                _instanceCounter--;

                if (_camera != null)
                {
                    try
                    {
                        _camera.releaseImage();
                        _camera.stopAcquisition();
                    }
                    catch
                    {
                    }

                    _camera.Dispose();
                    _camera = null;
                }

                if (_instance != null && _instanceCounter == 0)
                {
                    _hyspexLoggerCallback?.Dispose();
                    _hyspexLoggerCallback = null;
                    _instance.Dispose();
                    _instance = null;
                }

                if (_master)
                {
                    _masterSlaveEvent = null;
                    _isMasterSlaveSequenceActive = false;
                }
            }
            catch
            {
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Receives the SDK's log messages and forwards them to NLog, or reports SDK errors through the
    /// error callback.
    /// </summary>
    public class HySpexLoggerCallback : LoggerCallback
    {
        private readonly Action<Exception> _onError;
        private string lastMessage;

        public HySpexLoggerCallback(Action<Exception> onError)
        {
            _onError = onError;
            lastMessage = "";
        }

        /// <summary>
        /// Builds the message time from whole seconds plus milliseconds and strips the repeated
        /// type prefix. It drops a message identical to the one just before it and routes by type.
        /// Errors go to the error callback as a CodedException unless they are empty, are about
        /// setting the background, or no camera instance is alive; otherwise they are logged. Perf
        /// messages are logged as warnings.
        /// </summary>
        public override void handle(long a_secondsSinceEpoch, ulong a_milliseconds, global::hyspex.Logger.hyspex_logtype_t a_type, string a_message)
        {
            static bool ShouldSendEvent(string message)
            {
                // Messages about setting the background are only logged, never raised, and no
                // event is raised once every camera instance is disposed.
                if (string.IsNullOrEmpty(message) || message.Contains("Unable to set background") || _instanceCounter == 0)
                {
                    return false;
                }

                return true;
            }

            static string GetMessage(global::hyspex.Logger.hyspex_logtype_t type, string message, DateTimeOffset timestamp)
            {
                var typeName = GetTypeName(type) + ": ";
                // A message such as "ERROR: x" with a matching type becomes "x", so the type is
                // not shown twice.
                if (message.StartsWith(typeName))
                {
                    message = message[typeName.Length..];
                }

                // Add the message timestamp if the code produces the log event more than tiny delay after receiving it
                return Math.Abs((DateTimeOffset.Now - timestamp).TotalMilliseconds) > 10 ? $"{message} ({timestamp:HH:mm:ss.fff})" : message;
            }

            // Unknown types give an empty name; the prefix is then ": ", which is stripped only if
            // the message starts with it.
            static string GetTypeName(global::hyspex.Logger.hyspex_logtype_t type)
            {
                return type switch
                {
                    global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_info => "INFO",
                    global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_debug => "DEBUG",
                    global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_error => "ERROR",
                    global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_warning => "WARN",
                    global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_perf => "PERF",
                    _ => ""
                };
            }

            var utcTimestamp = DateTimeOffset.FromUnixTimeSeconds(a_secondsSinceEpoch).AddMilliseconds(a_milliseconds);
            var message = GetMessage(a_type, a_message, utcTimestamp.ToLocalTime());

            // Only back-to-back repeats are dropped; the comparison includes any time suffix, so a
            // repeat that arrives late can still pass.
            if (string.Equals(lastMessage, message))
            {
                return;
            }

            lastMessage = message;

            switch (a_type)
            {
                case global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_info:
                    Logger.Info(message);
                    break;
                case global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_debug:
                    Logger.Debug(message);
                    break;
                case global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_error:
                    if (_onError != null && ShouldSendEvent(message))
                    {
                        _onError(new CodedException(CodedMessage.HySpexError, message));
                    }
                    else
                    {
                        Logger.Error(message);
                    }
                    break;
                case global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_warning:
                case global::hyspex.Logger.hyspex_logtype_t.hyspex_logtype_perf:
                    Logger.Warn(message);
                    break;
            }
        }
    }
}
