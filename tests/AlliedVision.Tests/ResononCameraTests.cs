using System.Runtime.InteropServices;
using AVT.VmbAPINET;
using Jallavia.Breeze.Api.ErrorHandling;
using Jallavia.Hardware.AlliedVision.Cameras;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Util;

namespace AlliedVision.Tests;

// The stand-ins read the process-wide VIMBA_STANDIN_DIR, so the tests of this one class run one after another.
public class ResononCameraTests : IDisposable {
    private const string Calibration = "Imager: Pika IR L\nY_offset: 12\nCoeff A: 0.001\nCoeff B: 2.5\nCoeff C: 400\nWidth: 8\n";
    private readonly string _dir = Directory.CreateTempSubdirectory("av-").FullName;

    public ResononCameraTests() => SetStandInDir(_dir);

    // The native calibration reader sees only the C environment, which Environment.SetEnvironmentVariable leaves alone.
    [DllImport("libc", EntryPoint = "setenv")]
    private static extern int SetNativeEnv(string name, string value, int overwrite);

    /// <summary>
    /// Overwrite is 1 so a folder set by an earlier test, or by the missing-folder case, is always
    /// replaced.
    /// </summary>
    private static void SetStandInDir(string dir) {
        Environment.SetEnvironmentVariable("VIMBA_STANDIN_DIR", dir);
        SetNativeEnv("VIMBA_STANDIN_DIR", dir, 1);
    }

    public void Dispose() => Directory.Delete(_dir, true);

    private class Runtime : IRuntime;

    /// <summary>
    /// Exposes the connected camera's features so tests can check values, such as OffsetY, that
    /// have no property of their own.
    /// </summary>
    private class Probe() : ResononAlliedVisionCamera(new Runtime()) {
        public FeatureCollection Features => ConnectedCamera.Features;
    }

    private class Frames : OnFrameCallback {
        public readonly List<(long Number, byte[] Data)> Received = [];

        /// <summary>
        /// Clones the bytes so each entry keeps the frame as delivered, which lets the capture test
        /// compare two frames.
        /// </summary>
        public override bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber) {
            Received.Add((frameNumber, (byte[])buffer.Data.Clone()));
            return true;
        }
    }

    /// <summary>
    /// The file name must match "CAM1" in CameraType; a null calibration writes no file. Extra args
    /// come after the defaults, and a repeated key takes the later value, as TriggerSource=Line1
    /// shows.
    /// </summary>
    private Probe Connect(string calibration, params string[] args) {
        if (calibration != null) File.WriteAllText(Path.Combine(_dir, "CAM1.txt"), calibration);
        Probe camera = new();
        camera.Initialize(new CommandArgs(["CameraType=GigE Camera - CAM1", "TriggerSelector=FrameStart",
                                           "TriggerActivation=RisingEdge", "TriggerSource=Freerun", .. args]));
        return camera;
    }

    [Fact]
    public void GetAvailableDevices_lists_one_entry_per_camera() {
        // An empty folder gives no devices. The files are written B first, yet the list comes back
        // sorted, named after the file without ".txt".
        Assert.Empty(ResononAlliedVisionCamera.GetAvailableDevices(new CommandArgs()));
        File.WriteAllText(Path.Combine(_dir, "DEV_B.txt"), Calibration);
        File.WriteAllText(Path.Combine(_dir, "DEV_A.txt"), Calibration);
        Assert.Equal(["GigE Camera - DEV_A", "GigE Camera - DEV_B"], ResononAlliedVisionCamera.GetAvailableDevices(new CommandArgs()));
    }

    [Fact]
    public void Initialize_configures_camera_from_calibration_and_arguments() {
        using Probe camera = Connect(Calibration + "Interface: nosuch0\n", "BinningSpatial=2", "TriggerMode=true",
                                     "TriggerSource=Line1", "TriggerDelay=5");
        Assert.Equal("Pika IR L", camera.GetCameraType);
        Assert.Equal(240, camera.ImageHeight);
        Assert.Equal(12, camera.Features["OffsetY"].IntValue);
        Assert.Equal((2, true, "Line1", 5f), (camera.BinningSpatial, camera.TriggerMode, camera.TriggerSource, camera.TriggerDelay));
        // The calibration's Interface names an adapter the host lacks, so a warning must name it.
        Assert.Contains("nosuch0", camera.Warnings);
    }

    [Theory]
    [InlineData(false, -2)] // no stand-in folder
    [InlineData(true, -3)]  // no calibration for the camera
    public void Initialize_throws_CodedException_for_negative_calibration_status(bool folder, int status) {
        // Pointing at a folder that does not exist gives status -2. The folder from the
        // constructor exists but holds no CAM1.txt, which gives -3.
        if (!folder) SetStandInDir(Path.Combine(_dir, "missing"));
        CodedException e = Assert.Throws<CodedException>(() => Connect(null));
        Assert.Contains(status == -2 ? "VmbStartup" : "cannot be found", e.Message);
    }

    [Theory]
    [InlineData("Y_offset: 1\n")]                           // no imager
    [InlineData("Imager: Pika IR\nCoeff A: 1\n")]           // coefficients without the rest
    [InlineData("Imager: Pika XYZ\nY_offset: 1\n")]         // imager not known
    public void Initialize_throws_for_calibration_without_needed_key(string calibration) {
        Assert.Throws<KeyNotFoundException>(() => Connect(calibration));
    }

    [Fact]
    public void Capture_delivers_numbered_camera_frames_twice() {
        using Probe camera = Connect(Calibration, "AcquisitionFrameRate=200");
        Frames frames = new();
        camera.OnFrameCallback = frames;
        for (int run = 0; run < 2; run++) {
            camera.PreCaptureFrames();
            for (int i = 0; i < 3; i++) camera.CaptureFrame();
            camera.PostCaptureFrames();
        }

        // Numbering restarts at 1 for each Pre/Post run.
        Assert.Equal([1, 2, 3, 1, 2, 3], frames.Received.Select(f => f.Number));
        // Width 8 from the calibration × height 240 × 2 bytes per sample.
        Assert.All(frames.Received, f => Assert.Equal(8 * 240 * 2, f.Data.Length));
        // With two bytes per sample, odd bytes below 0x40 keep every little-endian sample under
        // 0x4000 (16384).
        Assert.All(frames.Received, f => Assert.True(f.Data.Where((_, i) => i % 2 == 1).Max() < 0x40));
        Assert.NotEqual(frames.Received[0].Data, frames.Received[1].Data);
    }

    [Theory]
    [InlineData(Calibration, 1, "430.14;432.67;", "81,47,12")]
    [InlineData(Calibration, 2, "431.41;436.46;", "40,23,6")]
    [InlineData("Imager: Pika IR\n", 1, "698.13;702.89;", "126,84,42")] // default coefficients, offset from the camera
    public void Wavelengths_and_RgbBands_follow_calibration_polynomial(string calibration, int binning, string first, string rgb) {
        using Probe camera = Connect(calibration, "BinningSpectral=" + binning);
        Assert.StartsWith(first, camera.Wavelengths);
        // Exactly one wavelength per row with no trailing ';', since a trailing one would add an
        // empty entry to the split.
        Assert.Equal(camera.ImageHeight, camera.Wavelengths.Split(';').Length);
        Assert.Equal(rgb, camera.RgbBands);
    }
}
