/*
 * Drives the HySpex stepper and core-scanner table motors against a stage file that StandIn writes
 * into a temporary folder and hands to Initialize through SetFilePath. Each test builds a motor
 * through Table, runs Move, Stop, Scan or Initialize, and then checks the position, the limits,
 * the running flags or the positions at which callbacks fired. The motor reports lengths and
 * speeds ten times the stage file's numbers, so a max of 50 reads back as 500. The class joins the
 * HySpex collection because the motors share static stage state, so these tests never run
 * alongside other tests in that collection.
 */
using System.Runtime.CompilerServices;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Devices.Motors;
using Jallavia.Hardware.Device.Util;
using Jallavia.Hardware.HySpex;
using static Jallavia.Hardware.Device.Devices.Motors.MotorDirection;
using static Jallavia.Hardware.Device.Devices.Motors.MotorDriveMode;

namespace HySpex.Tests;

[Collection("HySpex")]
public class MotorTests : StandIn
{
    private static readonly Time Forever = Time.Forever;

    [Fact]
    public void Stepper_table_moves_homes_and_stops()
    {
        HySpexStepperTableMotor motor = Table(Stages);
        // The stage file's max of 50 and maxSpeed of 100 come back as 500 and 1000.
        Assert.Equal((true, "translation", 0f, 500f, 1000f), (motor.SupportVerticalMovement, motor.Type, motor.MinLength, motor.MaxLength, motor.MaxSpeedMm));
        motor.Move(200, Relative, Forward, 1000, Forever);
        Assert.Equal((200f, false), (motor.Position, motor.IsRunning));
        // A vertical move goes to the focus stage, so the translation Position stays at 200; the
        // rotation test's "No focus stage available" error shows the same routing.
        motor.Move(10, Relative, Up, 50, Forever);
        Assert.Equal(200f, motor.Position);
        motor.Move(0, Home, Forward, 1000, Forever);
        Assert.Equal(0f, motor.Position);

        // The move runs on another thread so the test can Stop it partway, and at speed 100 the
        // 500 move is slow enough to be caught while running.
        Task move = Task.Run(() => motor.Move(500, Relative, Forward, 100, Forever));
        Assert.True(SpinWait.SpinUntil(() => motor.IsSpeedReached, 2000));
        Assert.True(motor.IsRunning);
        Assert.True(motor.Stop());
        // Stop must let the blocked Move return within a second, leaving the position strictly
        // inside the travel and both flags cleared.
        Assert.True(move.Wait(1000));
        Assert.InRange(motor.Position, 1, 499);
        Assert.False(motor.IsRunning || motor.IsSpeedReached);
        Assert.Equal((0.5f, 0.5f), motor.CalcDistance(100));
    }

    [Fact]
    public void A_table_collected_without_Dispose_leaves_the_shared_stages_to_the_one_in_use()
    {
        // The file is written here because the Table call below passes null and so reuses it.
        Write("hyspex_auxiliary.json", Stages);
        // A second motor is created, initialized and then dropped without Dispose, so the
        // collection below can finalize it while the kept motor is moving.
        Abandon();
        HySpexStepperTableMotor motor = Table(null);
        Task move = Task.Run(() => motor.Move(500, Relative, Forward, 500, Forever));
        Assert.True(SpinWait.SpinUntil(() => motor.IsRunning, 2000));
        // The collection runs while the kept motor is moving, and its move must still reach 500,
        // so the dropped instance must not release stages that are still in use.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.True(move.Wait(5000));
        Assert.Equal(500f, motor.Position);
    }

    /// <summary>
    /// NoInlining keeps the dropped motor's only reference inside Abandon's own frame, so nothing
    /// in the test method keeps it reachable when GC.Collect runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Abandon() => new HySpexStepperTableMotor().Initialize(new CommandArgs(["SetFilePath=" + Dir]));

    [Fact]
    public void Rotation_home_makes_the_current_angle_zero()
    {
        HySpexStepperTableMotor motor = Table("""{ "stages": [ { "type": "rotation", "min": -360, "max": 360, "maxSpeed": 500, "acceleration": 0, "deceleration": 0 } ] }""");
        motor.Move(30, Relative, Forward, 1000, Forever);
        motor.Move(0, Home, Forward, 1000, Forever);
        // Home zeroes the current angle by shifting the limits: after a 30 move, -360 and 360
        // become -390 and 330.
        Assert.Equal((0f, -390f, 330f), (motor.Position, motor.MinLength, motor.MaxLength));
        // With no focus stage, a vertical move throws a plain Exception instead of moving.
        Assert.Equal("No focus stage available", Assert.Throws<Exception>(() => motor.Move(1, Relative, Down, 1, Forever)).Message);
    }

    [Theory]
    [InlineData(null, typeof(FileNotFoundException))]
    [InlineData("""{ "stages": [] }""", typeof(StageNotFoundException))]
    [InlineData("""{ "stages": [ { "type": "focus", "min": 0, "max": 2, "maxSpeed": 1, "acceleration": 5, "deceleration": 5 } ] }""", typeof(StageNotFoundException))]
    public void Initialize_needs_the_json_and_a_translation_stage(string json, Type error)
    {
        // A null json writes no file and gives FileNotFoundException, while an empty list or a
        // focus-only list has no translation stage.
        Assert.IsType(error, Record.Exception(() => Table(json)));
    }

    [Fact]
    public void Stepper_scan_is_the_base_push_broom_pass()
    {
        HySpexStepperTableMotor motor = Table(Stages);
        List<float> events = [];
        // Both callbacks record Position: the first is expected at 87.5, before the 100 start, and
        // the second at 312.5, past the 200 end.
        motor.Scan("PushBroom", 100, 200, 500, 1000, 1000, () => events.Add(motor.Position), () => events.Add(motor.Position), Forever);
        Assert.Equal(87.5f, events[0], 3);
        Assert.Equal(312.5f, events[1], 3);
    }

    [Fact]
    public void Core_scan_triggers_each_snapshot_sensor_then_runs_the_swir_pass()
    {
        // The sensor locations and the LWIR step are passed as extra Initialize arguments after
        // SetFilePath.
        var core = (HySpexCoreScannerTableMotor)Table(Stages, new HySpexCoreScannerTableMotor(), "rgbLocation=10", "lwirLocation=50",
            "lwirMoveBetweenCapture=20", "mwirLocation=150", "lineScannersLocation=400", "activeDevices=RGB,LWIR,MWIR,SWIR");
        HySpexCamera rgb = Keep(new HySpexCamera(new Runtime()) { CameraId = 0 });
        HySpexCamera swir = Keep(new HySpexCamera(new Runtime()) { CameraId = 3 });
        HySpexCamera other = Keep(new HySpexCamera(new Runtime()) { CameraId = 9 });
        List<(int, int, float)> triggers = [];
        List<float> gateOpen = [];
        // The Scan end callback clears this flag, and Volatile reads and writes make sure the
        // polling thread sees the change.
        bool scanning = true;
        // The poller samples the position during the scan and records each position at which the
        // SWIR camera reports its position reached.
        Task gate = Task.Run(() =>
        {
            while (Volatile.Read(ref scanning))
            {
                float position = core.Position;
                if (core.IsPositionReached(swir, 0)) gateOpen.Add(position);
                Thread.Sleep(1);
            }
        });

        // The trigger callback logs each sensor id, mode and position and returns an already
        // signalled event, so the scan never waits on a capture.
        core.Scan("Core", 0, 100, 500, 1000, 1000, () => { }, () => Volatile.Write(ref scanning, false), Forever, (id, mode) =>
        {
            triggers.Add((id, mode, core.Position));
            return new ManualResetEvent(true);
        });
        // The poller must stop before gateOpen is read, so no Add runs at the same time as the
        // asserts.
        gate.Wait();

        // RGB fires once at 10, LWIR at 50, 70 and 90 (20 apart, per lwirMoveBetweenCapture), and
        // MWIR at 150, 180 and 210.
        Assert.Equal([(0, 0, 10f), (1, 0, 50f), (1, 0, 70f), (1, 0, 90f), (2, 0, 150f), (2, 0, 180f), (2, 0, 210f)], triggers);
        Assert.Equal(287.5f, core.Position, 3);
        Assert.NotEmpty(gateOpen);
        // The SWIR gate is only seen open between 287.4 and 400, around the 287.5 resting point
        // and not past lineScannersLocation.
        Assert.All(gateOpen, p => Assert.InRange(p, 287.4f, 400f));
        // After the scan, camera id 0 reads as reached while ids 3 and 9 do not.
        Assert.Equal((true, false, false), (core.IsPositionReached(rgb, 0), core.IsPositionReached(swir, 0), core.IsPositionReached(other, 0)));
    }
}
