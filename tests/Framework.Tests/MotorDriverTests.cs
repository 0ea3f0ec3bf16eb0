using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Devices.Motors;
using Jallavia.Hardware.Device.Util;

namespace Framework.Tests;

public class MotorDriverTests
{
    /// <summary>A table from 0 to 200 that needs 2 to reach speed and 3 to stop, and logs its calls.</summary>
    private class LoggingMotor : MotorDriver
    {
        public readonly List<string> Calls = [];
        public Action DuringMove = () => { };
        private float _position;

        public override string GetName() => "logging";
        public override void Initialize(CommandArgs arguments) { }
        public override float MaxSpeedMm => 50;
        public override float MinLength => 0;
        public override float MaxLength => 200;
        public override float Position => _position;
        public override bool IsRunning => false;
        public override string Type => "translation";
        public override Time DefaultScanTimeOut => new Time.Minutes(1);
        public override (float accelerationDistance, float decelerationDistance) CalcDistance(float scanningSpeed) => (2, 3);

        public override void Move(float location, MotorDriveMode driveMode, MotorDirection direction, float speed, Time timeout)
        {
            Calls.Add($"move {location} {driveMode} {direction} at {speed}");
            DuringMove();
            _position = location;
        }

        public void Scan(float start, float length) =>
            Scan("PushBroom", start, length, 20, 40, 15, () => Calls.Add("started"), () => Calls.Add("finished"),
                DefaultScanTimeOut);
    }

    [Theory]
    [InlineData(MotorDirection.Forward, 100, "move 98 Relative Forward at 40", "move 153 Relative Forward at 15")]
    [InlineData(MotorDirection.Backward, 100, "move 102 Relative Backward at 40", "move 47 Relative Backward at 15")]
    [InlineData(MotorDirection.Forward, 1, "move 0 Relative Forward at 40", "move 54 Relative Forward at 15")]
    [InlineData(MotorDirection.Forward, 190, "move 188 Relative Forward at 40", "move 200 Relative Forward at 15")]
    public void ScanRunsUpToTheStartThenAcrossAtScanSpeed(MotorDirection direction, float start, string toStart, string across)
    {
        var motor = new LoggingMotor { Direction = direction };

        motor.Scan(start, 50);

        Assert.Equal([toStart, "started", across, "finished"], motor.Calls);
    }

    [Fact]
    public void StopOnTheWayToTheStartEndsTheScan()
    {
        var motor = new LoggingMotor();
        motor.DuringMove = () => motor.Stop();

        motor.Scan(100, 50);

        Assert.Equal(["move 98 Relative Forward at 40"], motor.Calls);
    }

    [Theory]
    [InlineData(MotorDirection.Forward, 99, false)]
    [InlineData(MotorDirection.Forward, 101, true)]
    [InlineData(MotorDirection.Backward, 101, false)]
    [InlineData(MotorDirection.Backward, 99, true)]
    public void PositionIsReachedOncePastTheStartInTheScanDirection(MotorDirection direction, float position, bool expected)
    {
        var motor = new LoggingMotor { Direction = direction };
        motor.Move(position, MotorDriveMode.Relative, direction, 1, Time.FiveSeconds);

        Assert.Equal(expected, motor.IsPositionReached(null!, 100));
    }
}
