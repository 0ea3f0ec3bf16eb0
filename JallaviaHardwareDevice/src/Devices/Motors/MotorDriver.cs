using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Util;

namespace Jallavia.Hardware.Device.Devices.Motors;

/// <summary>
/// How Move reads its location. The plug-ins' own moves (the table scans and the base Scan) give
/// target locations with Relative, which the stages move to.
/// </summary>
public enum MotorDriveMode
{
    Relative,
    Absolute,
    Home
}

/// <summary>Forward runs towards higher positions, Backward towards lower; Up and Down move vertically.</summary>
public enum MotorDirection
{
    Forward,
    Backward,
    Up,
    Down
}

public static class MotorDirectionExtensions
{
    /// <summary>The opposite direction on the same axis.</summary>
    public static MotorDirection Inverse(this MotorDirection direction) => direction switch
    {
        MotorDirection.Forward => MotorDirection.Backward,
        MotorDirection.Backward => MotorDirection.Forward,
        MotorDirection.Up => MotorDirection.Down,
        _ => MotorDirection.Up
    };
}

/// <summary>
/// A motor plug-in (stage or table) as the loading program drives it: created, given its Direction,
/// then Initialize → Move/Stop or Scan, while the cameras capture → Dispose.
/// Positions and lengths are in mm (degrees for a rotation stage), speeds per second.
/// </summary>
public abstract class MotorDriver : IDisposable
{
    private volatile bool _stopped;

    public abstract string GetName();

    public abstract void Initialize(CommandArgs arguments);

    public string SerialPortName { get; set; } = "";

    /// <summary>The direction a scan runs in.</summary>
    public MotorDirection Direction { get; set; }

    public virtual bool SupportVerticalMovement => false;

    public abstract float MaxSpeedMm { get; }

    public abstract float MinLength { get; }

    public abstract float MaxLength { get; }

    public abstract float Position { get; }

    public abstract bool IsRunning { get; }

    public abstract string Type { get; }

    /// <summary>True once a moving motor runs at its target speed.</summary>
    public virtual bool IsSpeedReached => true;

    public abstract Time DefaultScanTimeOut { get; }

    public bool IsVertical(MotorDirection direction) => direction is MotorDirection.Up or MotorDirection.Down;

    /// <summary>The run-up the motor needs to reach the scanning speed, and the distance it needs to stop from it.</summary>
    public abstract (float accelerationDistance, float decelerationDistance) CalcDistance(float scanningSpeed);

    /// <summary>Moves to location and returns when the move has ended.</summary>
    public abstract void Move(float location, MotorDriveMode driveMode, MotorDirection direction, float speed, Time timeout);

    /// <summary>Stops the motor; a scan that is running ends after its current move.</summary>
    public virtual bool Stop(bool stopDemo = true)
    {
        _stopped = true;
        return true;
    }

    /// <summary>
    /// Whether a camera's frame belongs to the scan that starts at startPosition: the motor has
    /// reached it in the scan's direction and runs at its speed.
    /// </summary>
    public virtual bool IsPositionReached(Camera camera, float startPosition)
    {
        var reached = Direction == MotorDirection.Backward ? Position <= startPosition : Position >= startPosition;
        return reached && IsSpeedReached;
    }

    /// <summary>
    /// The push-broom pass: moves at movementSpeed to the start less the run-up, calls
    /// onScanStarted, moves across the length plus the stopping distance at the scan speed
    /// (at most maxSpeed), then calls onScanFinished. Both ends stay within MinLength and
    /// MaxLength. A Stop while the motor goes to the start ends the scan there, without
    /// onScanStarted. Line-scanning cameras capture on their own during the pass, gated by
    /// IsPositionReached; mode and startSpecificCameraByCameraId serve the snapshot scans of
    /// motors that override Scan and are unused here.
    /// </summary>
    public virtual void Scan(string mode, float startLocation, float length, float speed, float movementSpeed,
        float maxSpeed, Action onScanStarted, Action onScanFinished, Time timeout,
        Func<int, int, ManualResetEvent>? startSpecificCameraByCameraId = null)
    {
        _stopped = false;
        var scanSpeed = Math.Min(speed, maxSpeed);
        var (accelerationDistance, decelerationDistance) = CalcDistance(scanSpeed);
        var sign = Direction == MotorDirection.Backward ? -1 : 1;
        var from = Math.Clamp(startLocation - sign * accelerationDistance, MinLength, MaxLength);
        var to = Math.Clamp(startLocation + sign * (length + decelerationDistance), MinLength, MaxLength);

        Move(from, MotorDriveMode.Relative, Direction, movementSpeed, timeout);
        if (_stopped)
        {
            return;
        }

        onScanStarted();
        Move(to, MotorDriveMode.Relative, Direction, scanSpeed, timeout);
        onScanFinished();
    }

    public virtual void Dispose()
    {
    }
}
