using Jallavia.Hardware.Device.Util;

namespace Jallavia.Hardware.Device.Devices.Cameras;

/// <summary>Sample type of a frame. Short's value is its size in bytes (2), which callers rely on.</summary>
public enum DataSize
{
    Bits_14 = 0,
    UInt16 = 1,
    Short = 2
}

/// <summary>Order of a frame's samples: BSQ band by band, BIL band-interleaved by line.</summary>
public enum Interleave
{
    BSQ,
    BIL
}

/// <summary>How a motor asks a camera for a shot.</summary>
public enum CameraMode
{
    Snapshot,
    LineScan
}

public enum CameraCaptureType
{
    SnapShot,
    LineScan
}

/// <summary>What a camera's frames show: shutter closed (the initial state), the scene, or a white reference.</summary>
public enum StateType
{
    Shutter,
    RunMode,
    TakingWhiteReference
}

/// <summary>Lens or other modes a camera offers through its static GetModes.</summary>
public interface IModes
{
    void SetMode(string mode);

    string GetMode();
}

/// <summary>A camera whose signal drifts with sensor temperature: two coefficients per band ([band, 0] and [band, 1]).</summary>
public interface ITemperatureCamera
{
    float[,] TemperatureAdjustment { get; set; }

    /// <summary>The temperature change (°C) after which the adjustment is applied again.</summary>
    float TemperatureDiff { get; set; }
}

/// <summary>Capture metadata: name and value (int, double, string ...).</summary>
public class MetaDictionary : Dictionary<string, object>
{
}

/// <summary>Where a camera delivers its frames; the loading program implements it.</summary>
public abstract class OnFrameCallback
{
    /// <summary>True while a reference (dark or white) is captured instead of a scene.</summary>
    public bool IsReferenceCapture { get; set; }

    /// <summary>True to keep frames a camera would drop (e.g. taken before the stage reached its speed).</summary>
    public bool IgnoreFrames { get; set; }

    /// <summary>One frame, time-stamped in UTC DateTime ticks. Returns false to stop the delivery of the current capture.</summary>
    public abstract bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber);

    /// <summary>One frame with the number of frames still waiting behind it and the sensor temperature.</summary>
    public virtual bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber, int behindFrames, float temperature) =>
        OnFrame(buffer, utcTicks, frameNumber);
}
