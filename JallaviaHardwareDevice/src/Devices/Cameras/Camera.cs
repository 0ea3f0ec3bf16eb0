using System.Text;
using Jallavia.Hardware.Device.Devices.Motors;
using NLog;

namespace Jallavia.Hardware.Device.Devices.Cameras;

/// <summary>
/// A camera plug-in as the loading program drives it: it finds the class by name and calls its
/// static <c>string[] GetAvailableDevices(CommandArgs)</c> (and <c>GetModes(CommandArgs)</c> where
/// the class has one), creates it with an IRuntime, sets OnFrameCallback, then runs Initialize →
/// OpenShutter → PreCaptureWarmup → BeginCapture (PreCaptureFrames) → CaptureFrame, as often as
/// frames are wanted → EndCapture (PostCaptureFrames) → CloseShutter → Dispose.
/// A frame is ImageHeight bands × ImageWidth spatial pixels of DataSize samples, in Interleave order.
/// </summary>
public abstract class Camera : IDisposable
{
    protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    private bool _isCapturing;

    protected Camera(IRuntime runtime)
    {
        Runtime = runtime;
    }

    protected IRuntime Runtime { get; }

    /// <summary>Integration (exposure) time in µs.</summary>
    public abstract float IntegrationTime { get; set; }

    /// <summary>Frames per second.</summary>
    public abstract float FrameRate { get; set; }

    /// <summary>Spatial pixels per frame line.</summary>
    public abstract int ImageWidth { get; }

    /// <summary>Bands per frame.</summary>
    public abstract int ImageHeight { get; }

    /// <summary>Frame lines a single capture delivers.</summary>
    public virtual int ImageLines => 1;

    public abstract float MaxSignal { get; }

    /// <summary>Sensor temperature in °C.</summary>
    public abstract float Temperature { get; }

    public abstract DataSize DataSize { get; }

    public abstract Interleave Interleave { get; }

    public abstract string GetCameraType { get; }

    public abstract string GetName { get; }

    /// <summary>The centre wavelength of each band in nm, ';'-separated.</summary>
    public abstract string Wavelengths { get; }

    /// <summary>Every wavelength the sensor has, also those outside the spectral ROI.</summary>
    public virtual string AllWavelengths => Wavelengths;

    public abstract bool Shutter { get; }

    public virtual int BinningSpatial { get; set; } = 1;

    public virtual int BinningSpectral { get; set; } = 1;

    /// <summary>The highest frame rate the camera allows; no limit unless the camera knows one.</summary>
    public virtual float MaxFrameRate => float.MaxValue;

    /// <summary>The bands shown as red, green and blue; empty until the camera or the user sets them.</summary>
    public virtual string RgbBands { get; set; } = "";

    /// <summary>Empty means the full sensor.</summary>
    public virtual string SpectralROI { get; set; } = "";

    /// <summary>Empty means the full sensor.</summary>
    public virtual string SpatialROI { get; set; } = "";

    public virtual int FramesToAverage { get; set; } = 1;

    /// <summary>Sensor readout time in µs; empty when unknown.</summary>
    public virtual string ReadoutTime => "";

    /// <summary>Radiometric calibration as Base64 of bands × pixels doubles; empty when the camera has none.</summary>
    public virtual string ReMatrix => "";

    /// <summary>The camera's binary file header; null when it has none.</summary>
    public virtual HySpexHeader? BinaryHeader => null;

    /// <summary>Writes the camera's own lines into a text header describing the binary header.</summary>
    public virtual void AddHeaderValues(StringBuilder sb, HySpexHeader? header)
    {
    }

    /// <summary>Adds camera-specific properties to a capture's metadata.</summary>
    public virtual void AddSpecificProperties(MetaDictionary dictionary)
    {
    }

    public virtual bool HasIGenSettings => false;

    public virtual bool NormalizeMin => true;

    public virtual string FormattedCameraType => GetCameraType;

    public virtual CameraCaptureType Type => CameraCaptureType.LineScan;

    /// <summary>Limits of a camera setting; disabled (NaN limits) for a setting the camera does not know.</summary>
    public virtual DataTypeSettings GetDataTypeSettings(string propName) =>
        new(false, double.NaN, double.NaN, double.NaN);

    /// <summary>Set by the loading program; null when nobody listens for frames.</summary>
    public OnFrameCallback? OnFrameCallback { get; set; }

    public long FrameNumber { get; set; }

    /// <summary>';'-joined "Title=Text" items for the user, set by Initialize.</summary>
    public string Warnings { get; set; } = "";

    /// <summary>True when the camera delivers frames on its own instead of through CaptureFrame.</summary>
    public bool CameraPushesFrames { get; set; }

    /// <summary>Width seen across the scan: mm for a translation stage, degrees for a rotation stage.</summary>
    public float FieldOfView { get; set; }

    /// <summary>The loading program's number for this camera, by which a motor triggers it.</summary>
    public int CameraId { get; set; }

    public string DeviceType { get; set; } = "";

    public StateType State { get; set; }

    public abstract void Initialize(CommandArgs arguments);

    public abstract void OpenShutter();

    public abstract void CloseShutter();

    /// <summary>Called once before a capture, before PreCaptureFrames.</summary>
    public virtual void PreCaptureWarmup()
    {
    }

    public abstract void PreCaptureFrames();

    /// <summary>Delivers the next frame (or frame lines) to OnFrameCallback.</summary>
    public abstract void CaptureFrame();

    public abstract void PostCaptureFrames();

    /// <summary>Starts a capture: PreCaptureFrames, after which IsCapturing() holds.</summary>
    public void BeginCapture()
    {
        PreCaptureFrames();
        _isCapturing = true;
    }

    /// <summary>Ends a capture: IsCapturing() no longer holds, then PostCaptureFrames.</summary>
    public void EndCapture()
    {
        _isCapturing = false;
        PostCaptureFrames();
    }

    /// <summary>True between BeginCapture and EndCapture.</summary>
    public bool IsCapturing() => _isCapturing;

    /// <summary>"translation" or "rotation": the kind of motor the camera scans with.</summary>
    public virtual void SetMotorType(string type)
    {
    }

    /// <summary>The motor of the coming scan.</summary>
    public virtual void SetMotorForScan(MotorDriver motor)
    {
    }

    public virtual void OnTakeWhiteReference()
    {
        State = StateType.TakingWhiteReference;
    }

    public virtual void OnWhiteReferenceTaken()
    {
        State = StateType.RunMode;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>Releases the camera; overrides free their own resources and then call this.</summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>Limits of a camera setting.</summary>
    public record DataTypeSettings(bool Enabled, double Min, double Max, double Inc);
}
