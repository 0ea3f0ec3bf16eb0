/*
 * Drives a scanner table through one capture pass over several sensors, on top of the stepper
 * table's motion. Initialize reads stop positions and the set of active sensors from the
 * arguments, then hands over to the base class to load the stages. Scan visits RGB, LWIR and MWIR
 * in that order, each by moving and then firing snapshots through the supplied callback. Then,
 * when SWIR is active, it sweeps in the inverse direction over the line-scanner window at scan
 * speed. _togglePushBroom is the state shared between Scan and IsPositionReached: only that sweep
 * sets it, and the end of every completed Scan clears it.
 */
using NLog;
using Jallavia.Breeze.Api.Util;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Devices.Motors;
using Jallavia.Hardware.Device.Util;

namespace Jallavia.Hardware.HySpex;

public class HySpexCoreScannerTableMotor : HySpexStepperTableMotor
{
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Stop positions read as integers in Initialize and passed as targets to Move.
    /// </summary>
    private float _rgbLocation;
    private float _lwirLocation;
    private float _mwirLocation;
    private float _lineScannersLocation;

    /// <summary>
    /// Step added between the three snapshots of one sensor, defaulting to 30; with lwirLocation
    /// 100 the shots are taken at 100, 130 and 160.
    /// </summary>
    private int _lwirMoveBetweenCapture;
    private int _mwirMoveBetweenCapture;

    /// <summary>
    /// Member order fixes the numbers 0 to 5 that are compared with Camera.CameraId and passed as
    /// camera ids to the scan callback, so reordering changes which camera each id refers to.
    /// </summary>
    private enum Sensor
    {
        RGB,
        LWIR,
        MWIR,
        SWIR,
        VNIR,
        LaserLineScanner
    }

    // Used for initialization. We actually are only provided a list of cameras
    private HashSet<Sensor> _activeSensors = new();

    /// <summary>
    /// Set only during the SWIR sweep in Scan; while it is set, IsPositionReached reports
    /// line-scanner cameras as ready at or below _lineScannersLocation.
    /// </summary>
    private bool _togglePushBroom;

    public override string GetName()
    {
        return "HySpex Core Scanner Table";
    }

    public override void Initialize(CommandArgs arguments)
    {
        _rgbLocation = arguments.GetValueInt("rgbLocation");
        _lwirLocation = arguments.GetValueInt("lwirLocation");
        _lwirMoveBetweenCapture = arguments.GetValueInt("lwirMoveBetweenCapture", 30);
        _mwirLocation = arguments.GetValueInt("mwirLocation");
        _mwirMoveBetweenCapture = arguments.GetValueInt("mwirMoveBetweenCapture", 30);
        _lineScannersLocation = arguments.GetValueInt("lineScannersLocation");

        // Activate all sensors unless activeDevices was specified
        var activeDevices = arguments.GetValue("activeDevices");
        // Names must match Sensor members exactly, since Enum.Parse is case-sensitive and throws
        // on an unknown name; repeats collapse in the set, so "RGB,SWIR,RGB" yields two sensors.
        if (!string.IsNullOrEmpty(activeDevices))
        {
            foreach (var device in activeDevices.Split(','))
            {
                _activeSensors.Add(Enum.Parse<Sensor>(device));
            }
        }
        else
        {
            _activeSensors = Enum.GetValues<Sensor>().ToHashSet();
        }

        // Base initialization runs after this class's settings are read; it loads the stages and
        // throws StageNotFoundException when no translation stage is found.
        base.Initialize(arguments);
    }

    /// <summary>
    /// Snapshot sensors (ids 0 to 2) always count as in position, while line scanners (3 to 5)
    /// count only during the sweep and at or below _lineScannersLocation: with location 500,
    /// positions 500 and 420 pass but 505 does not. Other ids fall back to the base rule.
    /// </summary>
    public override bool IsPositionReached(Camera camera, float startPosition)
    {
        return camera.CameraId switch
        {
            (int)Sensor.RGB or (int)Sensor.LWIR or (int)Sensor.MWIR => true,
            (int)Sensor.SWIR or (int)Sensor.VNIR or (int)Sensor.LaserLineScanner =>
                _togglePushBroom && Position <= _lineScannersLocation,
            _ => base.IsPositionReached(camera, startPosition)
        };
    }

    /// <summary>
    /// Ten minutes, against one minute in the base class; one Scan here chains several moves,
    /// snapshot waits and the sweep.
    /// </summary>
    public override Time DefaultScanTimeOut => new Time.Minutes(10);

    public override void Scan(string mode, float startLocation, float length, float speed, float movementSpeed,
        float maxSpeed, Action onScanStarted, Action onScanFinished, Time timeout,
        Func<int, int, ManualResetEvent>? startSpecificCameraByCameraId = null)
    {
        // Acceleration and deceleration distances at scan speed pad both ends of the sweep so the
        // stage crosses the window at full speed.
        var (ad, dd) = CalcDistance(speed);

        if (_activeSensors.Contains(Sensor.RGB))
        {
            Logger.Debug("Activating RGB");
            // Each snapshot step moves first and fires the camera only afterwards, because Move
            // blocks until the stage reports it has stopped; the event the callback returns is
            // then given 10 seconds.
            Move(_rgbLocation, MotorDriveMode.Relative, Direction, movementSpeed, timeout);
            ThreadUtil.AwaitOrThrow(
                startSpecificCameraByCameraId!(
                    (int)Sensor.RGB,
                    (int)CameraMode.Snapshot),
                new Time.Seconds(10),
                "Task timeout");
        }

        if (_activeSensors.Contains(Sensor.LWIR))
        {
            Logger.Debug("Activating LWIR");
            Move(_lwirLocation, MotorDriveMode.Relative, Direction, movementSpeed, timeout);
            // LWIR and MWIR snapshots each get 30 seconds, against 10 for RGB.
            ThreadUtil.AwaitOrThrow(
                startSpecificCameraByCameraId!((int)Sensor.LWIR, (int)CameraMode.Snapshot),
                new Time.Seconds(30),
                "Task timeout");
            
            Move(_lwirLocation + _lwirMoveBetweenCapture, MotorDriveMode.Relative, Direction, movementSpeed, timeout);
            ThreadUtil.AwaitOrThrow(
                startSpecificCameraByCameraId!((int)Sensor.LWIR, (int)CameraMode.Snapshot),
                new Time.Seconds(30),
                "Task timeout");

            Move(_lwirLocation + _lwirMoveBetweenCapture*2, MotorDriveMode.Relative, Direction, movementSpeed,
                timeout);
            ThreadUtil.AwaitOrThrow(
                startSpecificCameraByCameraId!((int)Sensor.LWIR, (int)CameraMode.Snapshot),
                new Time.Seconds(30),
                "Task timeout");
        }

        if (_activeSensors.Contains(Sensor.MWIR))
        {
            Move(_mwirLocation, MotorDriveMode.Relative, Direction, movementSpeed, timeout);
            ThreadUtil.AwaitOrThrow(
                startSpecificCameraByCameraId!((int)Sensor.MWIR, (int)CameraMode.Snapshot),
                new Time.Seconds(30),
                "Task timeout");
            
            Move(_mwirLocation + _mwirMoveBetweenCapture, MotorDriveMode.Relative, Direction, movementSpeed,
                timeout);
            ThreadUtil.AwaitOrThrow(
                startSpecificCameraByCameraId!((int)Sensor.MWIR, (int)CameraMode.Snapshot),
                new Time.Seconds(30),
                "Task timeout");

            Move(_mwirLocation + _mwirMoveBetweenCapture*2, MotorDriveMode.Relative, Direction, movementSpeed,
                timeout);
            ThreadUtil.AwaitOrThrow(
                startSpecificCameraByCameraId!((int)Sensor.MWIR, (int)CameraMode.Snapshot),
                new Time.Seconds(30),
                "Task timeout");
        }

        if (_activeSensors.Contains(Sensor.SWIR))
        {
            // The sweep starts one acceleration distance past the window edge, but never below
            // MinLength. Example: location 500, ad 5, length 200 and dd 5 give x1 505 and x2 295,
            // so the stage is at speed by 500 and slows only after 300.
            var x1 = Math.Max(MinLength, _lineScannersLocation + ad);

            // Move til starten av slit
            onScanStarted();
            // Both sweep legs go in the inverse of Direction, and onScanStarted has already fired
            // before this approach leg.
            Move(x1, MotorDriveMode.Relative, Direction.Inverse(), movementSpeed, timeout);

            // Tenn for SWIR
            _togglePushBroom = true;

            // The second leg runs at the scan speed rather than movementSpeed; line-scanner
            // cameras count as in position once Position drops to _lineScannersLocation.
            var x2 = _lineScannersLocation - length - dd;
            Move(x2, MotorDriveMode.Relative, Direction.Inverse(), speed,
                timeout);
        }

        // Cleared before onScanFinished so line-scanner cameras stop reporting ready; if a move or
        // wait throws earlier, neither this line nor the callback runs.
        _togglePushBroom = false;
        onScanFinished();
    }
}
