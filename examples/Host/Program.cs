/*
 * Runs plug-ins from the command line as the loading program would. Reflection finds the named
 * class among the assemblies beside Host, then either calls its static discovery methods or
 * creates it as a Camera or MotorDriver and drives it. Every argument after the class name and the
 * command goes into one CommandArgs, which the device's Initialize also receives. The device's
 * info texts go to stdout and its errors to stderr. Ctrl+C goes through the shared
 * ProgressManager. The exit code is 0 on success, 1 on a thrown error and 2 on bad usage.
 */
using System.Globalization;
using System.Reflection;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Devices.Motors;
using Jallavia.Hardware.Device.Util;
using NLog;

namespace Jallavia.Hardware.Host;

/// <summary>
/// Does the loading program's part for the plug-ins: loads every assembly beside it, finds the
/// plug-in class by its full name, calls its static discovery methods, and drives a camera's
/// capture or a motor's moves with the Key=Value arguments of the command line.
/// </summary>
public static class Program
{
    private const string Usage = """
        Usage: Host <PluginTypeName> <command> [Key=Value ...]

        <PluginTypeName>  full name of a camera or motor class in an assembly beside Host,
                          e.g. Jallavia.Hardware.HySpex.HySpexCamera
        commands:
          list     print the class's GetAvailableDevices(arguments)
          modes    print the class's GetModes(arguments)
          capture  camera: Initialize, OpenShutter, PreCaptureWarmup, PreCaptureFrames,
                   Frames x CaptureFrame, PostCaptureFrames, CloseShutter, Dispose;
                   each frame is appended to Output and printed as one line
          move     motor: Initialize, Move to Position at Speed
          home     motor: Initialize, Move home
          stop     motor: Initialize, Stop
          scan     motor: Initialize, Scan from Start over Length at Speed (MovementSpeed to the
                   start); a camera trigger request is printed and answered at once
        Host keys (all keys also reach the plug-in's Initialize):
          Frames=10  Output=frames.raw  CameraId=0                      (capture)
          Position=0  Speed=10  DriveMode=Relative  Direction=Forward   (move, home)
          Start=0  Length=100  Speed=10  MovementSpeed=Speed  ScanMode=PushBroom
          Timeout=<seconds, default the motor's DefaultScanTimeOut>     (scan)
        """;

    public static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine(Usage);
            // With no arguments the usage is the help asked for, so the exit code is 0; with one
            // argument it is a usage error, so 2.
            return args.Length == 0 ? 0 : 2;
        }

        // The plug-ins log through NLog; as the loading program would, Host sends Info and above to stderr.
        LogManager.Setup().LoadConfiguration(c => c.ForLogger().FilterMinLevel(LogLevel.Info).WriteToConsole(stderr: true));
        try
        {
            var type = FindType(args[0]);
            // Skips the class name and the command; an argument without '=' throws
            // ArgumentException here, which the catch below reports with exit code 1.
            var arguments = new CommandArgs(args.Skip(2));
            arguments.ProgressManager.InfoTextChanged += text => Console.WriteLine("info: " + text);
            arguments.OnError = e => Console.Error.WriteLine("device error: " + e.Message);
            // The first Ctrl+C asks the device to give up; a second one ends Host.
            Console.CancelKeyPress += (_, e) =>
            {
                // The first press finds IsAborted false, so Cancel is true and the process lives
                // on; a second press finds it true, so Cancel is false and Host ends.
                e.Cancel = !arguments.ProgressManager.IsAborted();
                arguments.ProgressManager.Abort();
            };
            switch (args[1])
            {
                case "list":
                    PrintAll(CallStatic(type, "GetAvailableDevices", arguments));
                    break;
                case "modes":
                    PrintAll(CallStatic(type, "GetModes", arguments));
                    break;
                case "capture":
                    Capture(Create<Camera>(type), arguments);
                    break;
                // All four motor commands share DriveMotor's setup, which branches on the command
                // again.
                case "move" or "home" or "stop" or "scan":
                    DriveMotor(Create<MotorDriver>(type), args[1], arguments);
                    break;
                default:
                    Console.WriteLine(Usage);
                    return 2;
            }

            return 0;
        }
        catch (Exception e)
        {
            // Walks the inner-exception chain and leaves out the TargetInvocationException
            // wrappers that reflection adds. For example, a wrapper around a KeyNotFoundException
            // prints the single line "error: KeyNotFoundException: Missing argument ...".
            var label = "error";
            for (Exception? error = e; error != null; error = error.InnerException)
            {
                if (error is not TargetInvocationException)
                {
                    Console.Error.WriteLine($"{label}: {error.GetType().Name}: {error.Message}");
                    label = "  cause";
                }
            }

            return 1;
        }
    }

    /// <summary>Loads every assembly in Host's folder, then looks the class up by its full name.</summary>
    private static Type FindType(string fullName)
    {
        foreach (var path in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
        {
            try
            {
                // Loading every assembly first lets the lookup below search them through the
                // current AppDomain.
                Assembly.LoadFrom(path);
            }
            catch (BadImageFormatException)
            {
                // A native library, not an assembly.
            }
        }

        // Assembly.GetType gives null when the name is absent, so the first assembly that holds
        // the class wins.
        return AppDomain.CurrentDomain.GetAssemblies()
                   .Select(a => a.GetType(fullName))
                   .FirstOrDefault(t => t != null)
               ?? throw new ArgumentException($"No class {fullName} in the assemblies beside Host");
    }

    /// <summary>Calls the public static method of that name taking CommandArgs, declared on the class or a base class.</summary>
    private static string[] CallStatic(Type type, string name, CommandArgs arguments)
    {
        for (var t = type; t != null; t = t.BaseType)
        {
            // DeclaredOnly finds a method only on the class it asks, so the loop climbs the base
            // types itself. A method that returns something other than string[] fails the cast
            // below.
            var method = t.GetMethod(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly,
                [typeof(CommandArgs)]);
            if (method != null)
            {
                return (string[])method.Invoke(null, [arguments])!;
            }
        }

        throw new ArgumentException($"{type.FullName} has no static {name}(CommandArgs)");
    }

    private static void PrintAll(string[] items)
    {
        foreach (var item in items)
        {
            Console.WriteLine(item);
        }
    }

    /// <summary>Creates the device with the Host's IRuntime, or without one if its class takes none.</summary>
    private static T Create<T>(Type type) where T : class
    {
        if (!typeof(T).IsAssignableFrom(type))
        {
            throw new ArgumentException($"{type.FullName} is not a {typeof(T).Name}");
        }

        // A constructor taking IRuntime is preferred; without one the parameterless constructor is
        // used, and Activator throws MissingMethodException when neither exists.
        return type.GetConstructor([typeof(IRuntime)]) != null
            ? (T)Activator.CreateInstance(type, new HostRuntime())!
            : (T)Activator.CreateInstance(type)!;
    }

    private static void Capture(Camera camera, CommandArgs arguments)
    {
        var frames = arguments.GetValueInt("Frames", 10);
        var output = arguments.GetValue("Output", "frames.raw")!;
        // Declared before the camera's using block, the callback is disposed after the camera, so
        // the file stays open for the camera's Dispose and for the Bytes read at the end.
        using var callback = new FileFrameCallback(output);
        using (camera)
        {
            // CameraId and OnFrameCallback are set before Initialize, as the Camera call order
            // expects.
            camera.CameraId = arguments.GetValueInt("CameraId");
            camera.OnFrameCallback = callback;
            camera.Initialize(arguments);
            Console.WriteLine($"camera: {camera.GetName}, {camera.GetCameraType}, {camera.ImageWidth} pixels x "
                              + $"{camera.ImageHeight} bands, {camera.DataSize}, {camera.Interleave}");
            // Splitting an empty string gives one empty item, so wavelengths[0] and
            // wavelengths[^1] never throw.
            var wavelengths = camera.Wavelengths.Split(';');
            Console.WriteLine($"wavelengths: {wavelengths.Length} bands, {wavelengths[0]} .. {wavelengths[^1]} nm, "
                              + $"RGB bands {camera.RgbBands}");
            if (camera.Warnings.Length > 0)
            {
                Console.WriteLine("warnings: " + camera.Warnings);
            }

            camera.OpenShutter();
            camera.PreCaptureWarmup();
            camera.BeginCapture();
            try
            {
                // Abort is checked only between frames; a CaptureFrame that blocks is not
                // interrupted from here.
                for (var i = 0; i < frames && !arguments.ProgressManager.IsAborted(); i++)
                {
                    camera.CaptureFrame();
                }
            }
            finally
            {
                // Runs even when CaptureFrame throws, so the capture ends and the shutter closes
                // before the exception reaches Main.
                camera.EndCapture();
                camera.CloseShutter();
            }
        }

        Console.WriteLine($"{callback.Frames} frames, {callback.Bytes} bytes written to {output}");
    }

    private static void DriveMotor(MotorDriver motor, string command, CommandArgs arguments)
    {
        using (motor)
        {
            // Parsed case-insensitively and set before Initialize. An unknown name throws
            // ArgumentException.
            motor.Direction = Enum.Parse<MotorDirection>(arguments.GetValue("Direction", "Forward")!, true);
            motor.Initialize(arguments);
            Console.WriteLine($"motor: {motor.GetName()}, {motor.Type}, position {motor.Position}, "
                              + $"range {motor.MinLength}..{motor.MaxLength}, max speed {motor.MaxSpeedMm}");
            var speed = arguments.GetValueFloat("Speed", 10);
            // Without a Timeout key the motor's own DefaultScanTimeOut applies.
            var timeout = arguments.Contains("Timeout")
                ? new Time.Seconds(arguments.GetValueFloat("Timeout"))
                : motor.DefaultScanTimeOut;
            // Main registered its handler first, so Main still decides whether Host ends; this
            // handler also stops the motor on every press.
            Console.CancelKeyPress += (_, _) => motor.Stop();
            switch (command)
            {
                case "move":
                    motor.Move(arguments.GetValueFloat("Position"),
                        Enum.Parse<MotorDriveMode>(arguments.GetValue("DriveMode", "Relative")!, true),
                        motor.Direction, speed, timeout);
                    break;
                case "home":
                    // Home mode ignores no argument here; the location 0 and Direction are passed
                    // as they stand.
                    motor.Move(0, MotorDriveMode.Home, motor.Direction, speed, timeout);
                    break;
                case "stop":
                    Console.WriteLine("stopped: " + motor.Stop());
                    break;
                case "scan":
                    // Passing MaxSpeedMm as maxSpeed lets the base Scan clamp the speed: Speed=50
                    // on a motor with MaxSpeedMm 20 scans at 20. MovementSpeed defaults to Speed.
                    motor.Scan(arguments.GetValue("ScanMode", "PushBroom")!, arguments.GetValueFloat("Start"),
                        arguments.GetValueFloat("Length", 100), speed, arguments.GetValueFloat("MovementSpeed", speed),
                        motor.MaxSpeedMm,
                        () => Console.WriteLine($"scan started at {motor.Position}"),
                        () => Console.WriteLine($"scan finished at {motor.Position}"),
                        timeout,
                        (cameraId, mode) =>
                        {
                            // The mode arrives as an int and is shown as a CameraMode.
                            Console.WriteLine($"trigger camera {cameraId} ({(CameraMode)mode}) at {motor.Position}");
                            // The event is already set, so a motor waiting on the trigger goes on
                            // at once.
                            return new ManualResetEvent(true);
                        });
                    break;
            }

            Console.WriteLine($"position {motor.Position}");
        }
    }

    /// <summary>The loading program's side, as the plug-ins see it.</summary>
    private sealed class HostRuntime : IRuntime
    {
    }

    /// <summary>Appends each frame's bytes to one file and prints a line per frame.</summary>
    private sealed class FileFrameCallback(string path) : OnFrameCallback, IDisposable
    {
        /// <summary>
        /// File.Create replaces an existing file, so each capture starts the output afresh.
        /// </summary>
        private readonly FileStream _file = File.Create(path);

        public long Frames { get; private set; }

        /// <summary>
        /// The file's length is the sum of all frame sizes written since it was created.
        /// </summary>
        public long Bytes => _file.Length;

        public override bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber)
        {
            Write(buffer, utcTicks, frameNumber, "");
            // Returning true keeps the camera delivering; false would stop the current capture.
            return true;
        }

        public override bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber, int behindFrames,
            float temperature)
        {
            // The invariant culture keeps the decimal point the same on every machine.
            Write(buffer, utcTicks, frameNumber,
                $", {behindFrames} behind, {temperature.ToString("0.0", CultureInfo.InvariantCulture)} °C");
            return true;
        }

        private void Write(DataBuffer buffer, long utcTicks, long frameNumber, string extra)
        {
            _file.Write(buffer.Data);
            Frames++;
            // The ticks are read back as a UTC DateTime and printed as the time of day with
            // milliseconds.
            Console.WriteLine($"frame {frameNumber}: {buffer.Data.Length} bytes at "
                              + $"{new DateTime(utcTicks, DateTimeKind.Utc):HH:mm:ss.fff}{extra}");
        }

        public void Dispose() => _file.Dispose();
    }
}
