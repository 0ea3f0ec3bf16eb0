/*
 * Base class for the HySpex tests: each test instance gets its own temporary folder, which stands
 * in for the plug-in's settings path. Helpers write a camera .set file or the stage JSON into that
 * folder and initialize devices with SetFilePath pointing at it. Every device a helper creates
 * passes through Keep, and Dispose releases those devices, newest first, before deleting the
 * folder. Frames records each full frame callback so that Capture can hand the frames back.
 */
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Util;
using Jallavia.Hardware.HySpex;

namespace HySpex.Tests;

// The plug-in keeps its camera manager, stage manager and master/slave event in static fields, so
// every test class that touches them joins this collection and runs one after another.
[CollectionDefinition("HySpex", DisableParallelization = true)]
public class HySpexCollection;

public abstract class StandIn : IDisposable
{
    // 4 bands of 400..1000 nm, 8 pixels; frame period 1000 µs at most 1000 fps.
    protected const string Vnir = "id = VNIR\nserial = 10234\nspatial_size = 8\nspectral_size = 4\nmax_pixel_value = 4095\n"
                                  + "wavelength_min = 400\nwavelength_max = 1000\nmax_framerate = 1000\nreadout_time = 100\n"
                                  + "lens = L1; 100; 0.5\nlens = L2; 30; 0.2\n";
    // A translation stage (÷10 of mm) and a focus stage, fast enough for tests.
    protected const string Stages = """
        { "stages": [ { "type": "translation", "min": 0, "max": 50, "maxSpeed": 100, "acceleration": 1000, "deceleration": 1000 },
                      { "type": "focus", "min": 0, "max": 2, "maxSpeed": 10, "acceleration": 100, "deceleration": 100 } ] }
        """;

    /// <summary>
    /// xUnit builds the class once per test, so each test gets a fresh folder and never sees
    /// another test's files.
    /// </summary>
    protected readonly string Dir = Directory.CreateTempSubdirectory("hyspex-").FullName;
    private readonly List<IDisposable> _devices = [];

    protected class Runtime : IRuntime;

    protected class Frames : OnFrameCallback
    {
        public readonly List<(long Number, long Ticks, int Behind, float Temperature, byte[] Data)> Received = [];

        /// <summary>
        /// The short overload acknowledges a frame without recording it; only the overload with the
        /// backlog and temperature adds entries.
        /// </summary>
        public override bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber) => true;

        public override bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber, int behindFrames, float temperature)
        {
            // The bytes are copied so that a record does not depend on what the buffer holds after
            // the callback returns.
            Received.Add((frameNumber, utcTicks, behindFrames, temperature, (byte[])buffer.Data.Clone()));
            return true;
        }
    }

    protected string Write(string name, string text)
    {
        File.WriteAllText(Path.Combine(Dir, name), text);
        // The folder is returned so that callers can pass it as SetFilePath.
        return Dir;
    }

    /// <summary>
    /// SetFilePath and CameraType=VNIR come first, followed by the caller's arguments.
    /// </summary>
    protected CommandArgs Args(params string[] args) => new(["SetFilePath=" + Dir, "CameraType=VNIR", .. args]);

    protected T Keep<T>(T device) where T : IDisposable
    {
        _devices.Add(device);
        return device;
    }

    protected HySpexCamera Connect(string set, params string[] args)
    {
        Write("vnir.set", set);
        // The camera is registered before Initialize, so Dispose still releases it if Initialize
        // throws.
        HySpexCamera camera = Keep(new HySpexCamera(new Runtime()) { OnFrameCallback = new Frames() });
        camera.Initialize(Args(args));
        return camera;
    }

    protected static List<(long Number, long Ticks, int Behind, float Temperature, byte[] Data)> Capture(HySpexCamera camera, int frames)
    {
        camera.BeginCapture();
        for (int i = 0; i < frames; i++) camera.CaptureFrame();
        camera.EndCapture();
        // The cast only holds for cameras built by Connect, and the list holds every frame
        // received since the camera connected, not just the frames from this call.
        return ((Frames)camera.OnFrameCallback!).Received;
    }

    protected HySpexStepperTableMotor Table(string json, HySpexStepperTableMotor motor = null, params string[] args)
    {
        // With a null json, whatever file the folder already holds, or its absence, is left for
        // Initialize to find.
        if (json != null) Write("hyspex_auxiliary.json", json);
        // Keeping the motor before Initialize means the Initialize_needs_the_json tests, whose
        // Initialize throws, still dispose their motors.
        motor = Keep(motor ?? new HySpexStepperTableMotor());
        motor.Initialize(new CommandArgs(["SetFilePath=" + Dir, .. args]));
        return motor;
    }

    public void Dispose()
    {
        // Devices are disposed in reverse order of creation, newest first.
        for (int i = _devices.Count - 1; i >= 0; i--) _devices[i].Dispose();
        Directory.Delete(Dir, true);
        GC.SuppressFinalize(this);
    }
}
