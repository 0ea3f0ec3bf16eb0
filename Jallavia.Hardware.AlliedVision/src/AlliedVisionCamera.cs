/*
 * Drives a GigE camera through the Vimba .NET API as a Camera device. Initialize starts a Vimba
 * session, opens the camera named by the last word of the CameraType argument, writes binning and
 * trigger settings, then runs Configure and the subclass's SetRgbBands. Each capture session uses
 * one announced frame over one buffer: PreCaptureFrames queues it and starts acquisition, the
 * OnFrameReceived callback signals a shared event, and each CaptureFrame waits on that event,
 * hands the buffer on and requeues the frame. PostCaptureFrames ends the session, and Dispose
 * closes the camera and then the Vimba session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AVT.VmbAPINET;
using Jallavia.Breeze.Api.Util.Type;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Diagnostic;
using Jallavia.Hardware.Device.Util;
using Camera = Jallavia.Hardware.Device.Devices.Cameras.Camera;
using VmbCamera = AVT.VmbAPINET.Camera;

namespace Jallavia.Hardware.AlliedVision;

public abstract class AlliedVisionCamera : Camera {
    private bool _isDisposed;
    /// <summary>
    /// Set from the Vimba frame callback and consumed by CaptureFrame; it is a manual-reset event,
    /// so CaptureFrame clears it itself after each wait.
    /// </summary>
    private readonly ManualResetEvent _frameWaiter = new(false);
    protected VmbCamera ConnectedCamera;
    private string DeviceType { get; set; } = "";
    protected string CameraDisplayName { get; set; } = "Allied Vision GigE Camera";
    private Vimba _sys = null!;
    private Frame _frame = null!;
    /// <summary>
    /// Sized from PayloadSize on the first session and reused by every later one; the single Frame
    /// writes into its Data array.
    /// </summary>
    private DataBuffer _frameBuffer;

    public AlliedVisionCamera(IRuntime runtime) : base(runtime) { }

    public override float IntegrationTime {
        get => (float)ConnectedCamera.Features["ExposureTime"].FloatValue;
        set => ConnectedCamera.Features["ExposureTime"].FloatValue = value;
    }

    public override float FrameRate {
        get => (float)ConnectedCamera.Features["AcquisitionFrameRate"].FloatValue;
        set => ConnectedCamera.Features["AcquisitionFrameRate"].FloatValue = value;
    }

    public override int ImageWidth => (int)ConnectedCamera.Features["Width"].IntValue;
    public override int ImageHeight => (int)ConnectedCamera.Features["Height"].IntValue;

    public override int BinningSpatial {
        get => (int)ConnectedCamera.Features["BinningHorizontal"].IntValue;
        set => ConnectedCamera.Features["BinningHorizontal"].IntValue = value;
    }

    public override int BinningSpectral {
        get => (int)ConnectedCamera.Features["BinningVertical"].IntValue;
        set => ConnectedCamera.Features["BinningVertical"].IntValue = value;
    }

    /// <summary>
    /// 2^14, matching the 14-bit DataSize below.
    /// </summary>
    public override float MaxSignal => 16384;

    public override float Temperature => (float)ConnectedCamera.Features["DeviceTemperature"].FloatValue;

    public override DataSize DataSize => DataSize.Bits_14;

    public override Interleave Interleave => Interleave.BSQ;


    public override string GetCameraType => DeviceType;
    public override bool Shutter => false;

    /// <summary>
    /// Uses its own short-lived Vimba session, separate from the one Initialize keeps open, and
    /// shuts it down in finally even when listing fails. Each entry ends with the camera ID after a
    /// space, which is the form Initialize splits on.
    /// </summary>
    public static string[] GetAvailableDevices(CommandArgs args) {
        Vimba sys         = new();
        List<string> cams = [];

        try {
            sys.Startup();
            CameraCollection cameras = sys.Cameras;
            Logger.Info("Cameras found: " + cameras.Count);
            cams.AddRange(cameras.Cast<VmbCamera>().Select(camera => "GigE Camera - " + camera.Id));
        } finally {
            sys.Shutdown();
        }

        return cams.ToArray();
    }

    /// <summary>
    /// Blocks with no timeout until OnFrameReceived signals, so it waits indefinitely unless
    /// PreCaptureFrames has started acquisition. Incomplete frames are requeued and dropped without
    /// a callback. Complete frames go to the callback, and the frame is requeued only after the
    /// callback returns. The callback must therefore be done with the buffer by then, because the
    /// camera writes the next image into the same memory.
    /// </summary>
    public override void CaptureFrame() {
        if (OnFrameCallback == null) return;
        _frameWaiter.WaitOne();
        _frameWaiter.Reset();
        if (_frame.ReceiveStatus != VmbFrameStatusType.VmbFrameStatusComplete) {
            ConnectedCamera.QueueFrame(_frame);
            return;
        }
        // FrameNumber counts every received frame, incomplete ones too, so the numbers passed on
        // can skip.
        OnFrameCallback.OnFrame(_frameBuffer, PrecisionTime.UtcTicks, FrameNumber);
        ConnectedCamera.QueueFrame(_frame);
    }

    public override void OpenShutter() { }

    public override void CloseShutter() { }

    /// <summary>
    /// The order matters: the Vimba session must be started before OpenCameraByID, and every
    /// feature write needs ConnectedCamera. SetRgbBands runs last so a subclass sees the configured
    /// camera. TriggerSelector is written before the other trigger features, which in GenICam apply
    /// to the selected trigger.
    /// </summary>
    public override void Initialize(CommandArgs arguments) {
        DeviceType                   = arguments.GetValueOrThrowException("CameraType");
        // Takes the last space-separated token, e.g. "GigE Camera - X" yields "X".
        string   cameraId            = DeviceType.Split(" ")[^1];
        arguments.ProgressManager.InfoText = "Connecting to " + CameraDisplayName;
        _sys = new Vimba();
        Logger.Info($"Vimba .NET API Version {_sys.Version.major}.{_sys.Version.minor}.{_sys.Version.patch}");
        _sys.Startup();
        ConnectedCamera                                                   =  _sys.OpenCameraByID(cameraId, VmbAccessModeType.VmbAccessModeFull);
        BinningSpatial                                                    =  arguments.GetValueInt("BinningSpatial", 1);
        BinningSpectral                                                   =  arguments.GetValueInt("BinningSpectral", 1);
        TriggerSelector                                                   =  arguments.GetValueOrThrowException("TriggerSelector");
        TriggerActivation                                                 =  arguments.GetValueOrThrowException("TriggerActivation");
        TriggerDelay                                                      =  arguments.GetValueFloat("TriggerDelay", 0);
        TriggerSource                                                     =  arguments.GetValueOrThrowException("TriggerSource");
        TriggerMode                                                       =  arguments.GetValueBool("TriggerMode");
        Configure();
        SetRgbBands();
        // Interface warnings are joined with ';' into one string.
        Warnings = string.Join(";", EthernetCameraUtils.GetEthernetWarnings(ConnectedCamera.InterfaceID, EthernetCameraUtils.Driver.Vimba));
    }

    protected abstract void SetRgbBands();

    /// <summary>
    /// Maps the camera's On/Off enum to a bool; any other enum value reads as false.
    /// </summary>
    public bool TriggerMode {
        get => ConnectedCamera.Features["TriggerMode"].EnumValue == "On";
        set => ConnectedCamera.Features["TriggerMode"].EnumValue = value ? "On" : "Off";
    }

    public float TriggerDelay {
        get => (float)ConnectedCamera.Features["TriggerDelay"].FloatValue;
        set => ConnectedCamera.Features["TriggerDelay"].FloatValue = value;
    }

    public string TriggerActivation {
        get => ConnectedCamera.Features["TriggerActivation"].EnumValue;
        set => ConnectedCamera.Features["TriggerActivation"].EnumValue = value;
    }

    public string TriggerSource {
        get => ConnectedCamera.Features["TriggerSource"].EnumValue;
        set => ConnectedCamera.Features["TriggerSource"].EnumValue = value;
    }

    public string TriggerSelector {
        get => ConnectedCamera.Features["TriggerSelector"].EnumValue;
        set => ConnectedCamera.Features["TriggerSelector"].EnumValue = value;
    }

    /// <summary>
    /// Packet size adjustment is tried first and polled every 15 ms with no deadline. Any exception
    /// there is swallowed, so a camera without that command still gets configured. The frame
    /// handler is subscribed here, so each call adds another subscription.
    /// </summary>
    private void Configure() {
        try {
            ConnectedCamera.Features["GVSPAdjustPacketSize"].RunCommand();
            ThreadUtil.AwaitAndReturn(ConnectedCamera.Features["GVSPAdjustPacketSize"].IsCommandDone,
                                      new Time.MilliSeconds(15), Time.Forever);
        } catch { }

        ConnectedCamera.Features["AcquisitionMode"].EnumValue =  "Continuous";
        ConnectedCamera.OnFrameReceived                      += OnFrameReceived;
    }

    /// <summary>
    /// Runs on a Vimba callback thread and only counts and signals, leaving the frame itself to
    /// CaptureFrame.
    /// </summary>
    private void OnFrameReceived(Frame frame) {
        FrameNumber++;
        _frameWaiter.Set();
    }

    /// <summary>
    /// Follows the Vimba order: announce, start capture, queue, then start acquisition. Resetting
    /// the event keeps a signal left over from an earlier session from releasing CaptureFrame
    /// early.
    /// </summary>
    public override void PreCaptureFrames() {
        FrameNumber = 0;
        if (_frameBuffer == null) _frameBuffer = new DataBuffer((int)ConnectedCamera.Features["PayloadSize"].IntValue);
        if (_frame == null) _frame             = new Frame(_frameBuffer.Data);
        _frameWaiter.Reset();
        ConnectedCamera.AnnounceFrame(_frame);
        ConnectedCamera.StartCapture();
        ConnectedCamera.QueueFrame(_frame);
        ConnectedCamera.Features["AcquisitionStart"].RunCommand();
    }

    /// <summary>
    /// Reverses PreCaptureFrames; revoking the frame lets the next session announce the same frame
    /// again.
    /// </summary>
    public override void PostCaptureFrames() {
        ConnectedCamera.Features["AcquisitionStop"].RunCommand();
        ConnectedCamera.EndCapture();
        ConnectedCamera.FlushQueue();
        ConnectedCamera.RevokeAllFrames();
    }

    /// <summary>
    /// The flag keeps the camera from being closed and Vimba shut down twice; the camera is closed
    /// before the session it belongs to.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (!_isDisposed) {
            _isDisposed = true;
            if (disposing) {
                ConnectedCamera?.Close();
                _sys?.Shutdown();
                Logger.Debug("AlliedVisionCamera disposed");
            }
        }

        base.Dispose(disposing);

    }
}
