/*
 * Tests the camera class against producer files written into the test output folder, so each test
 * decides which devices the camera can find. A test writes the producer lines it needs, connects
 * through Initialize with a fixed argument list plus its own, then checks properties, captured
 * lines or thrown errors. Frames records every delivered line with its frame number and can end a
 * frame early by returning false. Capture runs PreCaptureFrames, the CaptureFrame calls and
 * PostCaptureFrames in that order and hands back what Frames collected. ExpectedLine rebuilds a
 * row from the known pixel pattern with OpenCV, so captured bytes are compared exactly.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Jallavia.Breeze.Api.ErrorHandling;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Jallavia.Hardware.Device.Util;
using Jallavia.Hardware.PELRIMEX;
using NLog;
using OpenCvSharp;
using peak.core;

namespace PELRIMEX.Tests;

// The camera reads its producer files from the test's output folder and the camera SDK is one per process,
// so the tests of this one class run one after another; each writes the producer files it needs.
public class PELRIMEXCameraTests : IDisposable
{
    /// <summary>
    /// Producers pairs its i-th argument with the i-th name here, so this order decides which file
    /// each argument goes to.
    /// </summary>
    private static readonly string[] ProducerFiles = ["pelrimex_gevgentl.cti", "pelrimex_gevgentlk.cti", "pelrimex_ueyegentl.cti"];

    // Producer file lines: serial; model; interface; sensor width; sensor height.
    public PELRIMEXCameraTests() => Producers("4108; CAM-32C; GigE \"eth0\"; 32; 8");

    /// <summary>
    /// Deletes all three producer files so that no file written by one test is still there for the
    /// next. File.Delete does not throw when a file is already gone.
    /// </summary>
    public void Dispose()
    {
        foreach (var file in ProducerFiles)
            File.Delete(Path.Join(AppContext.BaseDirectory, file));
    }

    /// <summary>
    /// Writes contents[i] to file i and deletes every file that has no entry or a null entry. For
    /// example, Producers(a, b) writes the first two files and deletes the third, and a single
    /// argument leaves only the first file.
    /// </summary>
    private static void Producers(params string[] contents)
    {
        for (var i = 0; i < ProducerFiles.Length; i++)
        {
            var path = Path.Join(AppContext.BaseDirectory, ProducerFiles[i]);
            if (i < contents.Length && contents[i] != null)
                File.WriteAllText(path, contents[i]);
            else
                File.Delete(path);
        }
    }

    /// <summary>
    /// Calls into the native library to reconnect the device with the given serial. The three flags
    /// become the success, acquisition-running and configuration-restored values of that reconnect,
    /// and the tests expect 1 back for serial 4108.
    /// </summary>
    [DllImport("libvision_api_interface")]
    private static extern int peak_standin_ReconnectDevice(string serial, bool successful, bool acquisitionRunning, bool configurationRestored);

    /// <summary>
    /// An IRuntime that declares no members of its own, given to the camera constructor.
    /// </summary>
    private class Runtime : IRuntime;

    /// <summary>
    /// The callback Connect installs; Capture casts the camera's OnFrameCallback back to this type
    /// to read what it got.
    /// </summary>
    private class Frames : OnFrameCallback
    {
        public readonly List<(long Number, byte[] Data)> Received = [];
        /// <summary>
        /// With int.MaxValue the remainder in OnFrame never reaches zero in these tests, so
        /// delivery of every frame runs to its end.
        /// </summary>
        public int LinesPerFrame = int.MaxValue;

        public override bool OnFrame(DataBuffer buffer, long utcTicks, long frameNumber)
        {
            // Stores a copy of the bytes, so later deliveries through the same buffer cannot
            // change lines already recorded.
            Received.Add((frameNumber, (byte[])buffer.Data.Clone()));
            // Count runs over all frames, so with LinesPerFrame 3 the 3rd and the 6th line return
            // false. Each of those ends its frame.
            return Received.Count % LinesPerFrame != 0;
        }
    }

    /// <summary>
    /// The extra arguments come after the fixed ones. In Initialize_configures_the_camera a
    /// repeated key such as TriggerSelector=LineStart wins over the default ExposureStart.
    /// </summary>
    private static PELRIMEXCamera Connect(params string[] args)
    {
        var camera = new PELRIMEXCamera(new Runtime()) { OnFrameCallback = new Frames() };
        camera.Initialize(new CommandArgs(["CameraType=GigE 'eth0' S/N: 4108", "IsSnapshot=true", "TriggerSelector=ExposureStart",
                                           "TriggerActivation=RisingEdge", "TriggerSource=Software", .. args]));
        return camera;
    }

    /// <summary>
    /// Clears Received first so that the list holds only this capture's lines. The list returned is
    /// the callback's own list, and the next Capture clears it too.
    /// </summary>
    private static List<(long Number, byte[] Data)> Capture(PELRIMEXCamera camera, int frames)
    {
        var callback = (Frames)camera.OnFrameCallback;
        callback.Received.Clear();
        camera.PreCaptureFrames();
        for (var i = 0; i < frames; i++)
            camera.CaptureFrame();
        camera.PostCaptureFrames();
        return callback.Received;
    }

    // What the camera delivers for one sensor row: the three colour planes of the demosaiced stand-in
    // frame, each pixel a 2-byte sample. The stand-in's raw pixel is (x + 2y + 3 * frame) mod 256.
    private static byte[] ExpectedLine(int width, int height, int frame, int row, bool average = false, int offsetY = 0)
    {
        // Rebuilds the raw frame from the pattern, with offsetY shifting the rows as the sensor
        // offset does. The byte cast wraps at 256; for example, x=31, y=7, frame 80 gives 285,
        // stored as 29.
        using var raw = new Mat(height, width, MatType.CV_8UC1);
        for (var y = 0; y < height; y++)
            for (var x = 0; x < width; x++)
                raw.Set(y, x, (byte)(x + 2 * (y + offsetY) + 3 * frame));
        using var rgb = new Mat();
        // Demosaics the raw frame the same way the camera's output is expected to be demosaiced,
        // so the test compares against the converted pixels and not the raw ones.
        Cv2.CvtColor(raw, rgb, ColorConversionCodes.BayerRG2RGB);
        // In average mode the area resize shrinks all rows to one, giving each column's mean over
        // the frame. The caller must then pass row 0.
        if (average)
            Cv2.Resize(rgb, rgb, new Size(width, 1), 0, 0, InterpolationFlags.Area);
        // Puts the planes one after another, two bytes per sample, with the 8-bit value in the low
        // byte and the high byte left 0. For width 32 the line is 192 bytes, and channel 2 at x=5
        // goes to index (2*32+5)*2 = 138.
        var line = new byte[3 * width * 2];
        for (var x = 0; x < width; x++)
            for (var c = 0; c < 3; c++)
                line[(c * width + x) * 2] = rgb.At<Vec3b>(row, x)[c];
        return line;
    }

    [Fact]
    public void GetAvailableDevices_lists_each_serial_once()
    {
        // Serial 4108 is in both files and 4109 only in the first, yet each serial must appear
        // once.
        Producers("4108; CAM-32C; GigE \"eth0\"; 32; 8\n4109; CAM-32C; GigE \"eth0\"; 32; 8", "4108; CAM-32C; GigE kernel \"eth0\"; 32; 8");
        Assert.Equal(["GigE 'eth0' S/N: 4108", "GigE 'eth0' S/N: 4109"], PELRIMEXCamera.GetAvailableDevices(new CommandArgs()));
    }

    [Fact]
    public void Initialize_configures_the_camera()
    {
        // ROI 8-24 gives a width of 16 and ROI 2-6 gives 4 lines; the trigger keys override the
        // ones Connect passes.
        using var camera = Connect("SpatialROIX=8-24", "SpatialROIY=2-6", "TriggerSelector=LineStart", "TriggerActivation=FallingEdge",
                                   "TriggerDelay=5", "TriggerSource=Line1", "TriggerMode=true", "AnalogGain=2");
        Assert.Equal(("8-24", "2-6", 16, 4), (camera.SpatialROI, camera.SpatialROIY, camera.ImageWidth, camera.ImageLines));
        Assert.Equal(("LineStart", "FallingEdge", 5f, "Line1", true),
                     (camera.TriggerSelector, camera.TriggerActivation, camera.TriggerDelay, camera.TriggerSource, camera.TriggerMode));
        // DigitalAllGain and the packet size were not passed, so these are the values the camera
        // comes up with.
        Assert.Equal((2f, 1f, 9000), (camera.AnalogGain, camera.DigitalAllGain, camera.GevScpsPacketSize));
        Assert.DoesNotContain("No reconnect", camera.Warnings);
    }

    [Fact]
    public void A_user_set_is_loaded_only_when_the_mode_changes_it()
    {
        // Paired with the Close in finally; every path out of the test releases the library again.
        peak.Library.Initialize(); // keeps the camera's settings from one connection to the next
        try
        {
            using (var first = Connect("IsSnapshot=false"))
            {
                first.IntegrationTime = 5000;
                first.DigitalBlueGain = 3;
            }

            // Same mode as the first connection, so the integration time and blue gain set there
            // remain. The DigitalBlueGain=-1 argument leaves the blue gain at 3.
            using (var again = Connect("IsSnapshot=false", "OffsetY=2", "DigitalBlueGain=-1"))
                Assert.Equal((5000f, 3f, 2, 4), (again.IntegrationTime, again.DigitalBlueGain, again.OffsetY, again.ImageLines));

            // Changing to snapshot mode brings back 10000, a blue gain of 1 and all 8 rows.
            using (var snapshot = Connect())
                Assert.Equal((10000f, 1f, 8), (snapshot.IntegrationTime, snapshot.DigitalBlueGain, snapshot.ImageLines));
        }
        finally
        {
            peak.Library.Close();
        }
    }

    [Fact]
    public void An_unknown_serial_number_is_refused()
    {
        using var camera = new PELRIMEXCamera(new Runtime());
        // No producer file lists serial 9999, so Initialize throws before the camera is usable.
        Assert.Throws<CodedException>(() => camera.Initialize(new CommandArgs("CameraType=GigE 'eth0' S/N: 9999")));
    }

    [Fact]
    public void A_camera_on_several_transports_is_opened_through_the_last_by_port_model_name()
    {
        // Both files list 4108, with widths 32 and 16; the width of 16 shows which file's entry
        // the camera opened.
        Producers("4108; CAM-32C; GigE \"eth0\"; 32; 8", "4108; CAM-32C; GigE kernel \"eth0\"; 16; 8");
        using var camera = Connect();
        Assert.Equal(16, camera.ImageWidth); // pelrimex_gevgentlk sorts after pelrimex_gevgentl
    }

    [Fact]
    public void Snapshot_capture_gives_one_line_per_sensor_row()
    {
        using var camera = Connect();
        camera.OpenShutter();
        // Two frames of 8 rows each give 16 lines, numbered 1 to 16 without a break between the
        // frames.
        var lines = Capture(camera, 2);
        Assert.Equal(Enumerable.Range(1, 16).Select(n => (long)n), lines.Select(l => l.Number));
        for (var i = 0; i < lines.Count; i++)
            Assert.Equal(ExpectedLine(32, 8, i / 8 + 1, i % 8), lines[i].Data);
    }

    [Fact]
    public void Snapshot_delivery_of_a_frame_stops_when_OnFrame_returns_false()
    {
        using var camera = Connect();
        camera.OpenShutter();
        ((Frames)camera.OnFrameCallback).LinesPerFrame = 3;
        var lines = Capture(camera, 2);
        // Frame 1 stops after its 3rd line. Frame 2 starts over at row 0, but its first line
        // carries number 3 again, and it stops at the 6th line received in total.
        Assert.Equal([1L, 2, 3, 3, 4, 5], lines.Select(l => l.Number));
        // lines[3] is the first line of frame 2, so it must be row 0 of frame 2.
        Assert.Equal(ExpectedLine(32, 8, 2, 0), lines[3].Data);
    }

    [Fact]
    public void Line_scan_capture_gives_one_averaged_line_per_frame()
    {
        // Line-scan mode with OffsetY 2: each frame covers 4 rows, and each frame becomes one
        // averaged line.
        using var camera = Connect("IsSnapshot=false", "OffsetY=2");
        camera.OpenShutter();
        var lines = Capture(camera, 3);
        Assert.Equal([1L, 2, 3], lines.Select(l => l.Number));
        // The third line is frame 3 averaged over the 4 rows starting at sensor row 2.
        Assert.Equal(ExpectedLine(32, 4, 3, 0, true, 2), lines[2].Data);
    }

    [Theory]
    [InlineData(true, 255)]
    [InlineData(false, 0)]
    public void Outside_run_mode_the_lines_stay_constant(bool whiteReference, byte value)
    {
        // The shutter stays closed here, so the camera is not in run mode.
        using var camera = Connect();
        if (whiteReference)
            camera.OnTakeWhiteReference();
        var lines = Capture(camera, 1);
        Assert.Equal(8, lines.Count);
        // Each of the 8 lines is 96 two-byte samples (3 planes of 32), with the low byte 255 after
        // a white reference and 0 otherwise.
        Assert.All(lines, l => Assert.Equal(Enumerable.Repeat(new[] { value, (byte)0 }, 96).SelectMany(b => b), l.Data));
    }

    [Fact]
    public void After_a_capture_the_size_can_change_and_a_second_capture_works()
    {
        using var camera = Connect();
        camera.OpenShutter();
        Capture(camera, 1);
        // Shrinking the ROI between captures must not break the second capture.
        camera.SpatialROI = "8-16";
        var lines = Capture(camera, 1);
        Assert.Equal(8, lines.Count);
        // Width 8 gives 3 planes × 8 pixels × 2 bytes = 48 bytes a line.
        Assert.All(lines, l => Assert.Equal(3 * 8 * 2, l.Data.Length));
    }

    [Theory]
    [InlineData("AnalogAll", 12f, 8f)] // the analog gain goes up to 8, the digital ones to 16
    [InlineData("DigitalRed", 12f, 12f)]
    public void Gains_are_set_per_selector_within_its_range(string selector, float value, float expected)
    {
        using var camera = Connect();
        if (selector == "AnalogAll")
            camera.AnalogGain = value;
        else
            camera.DigitalRedGain = value;
        // Setting one selector's gain leaves DigitalAllGain at 1 in both cases.
        Assert.Equal((expected, 1f), (selector == "AnalogAll" ? camera.AnalogGain : camera.DigitalRedGain, camera.DigitalAllGain));
    }

    [Theory]
    [InlineData(1503, 1500)]
    [InlineData(10000, 9000)]
    [InlineData(100, 576)]
    public void Integer_values_are_snapped_down_to_the_increment_and_bounded(int value, int expected)
    {
        using var camera = Connect();
        camera.GevScpsPacketSize = value;
        // 1503 snaps down to 1500, 10000 is capped at 9000, and 100 is raised to the lower bound
        // of 576.
        Assert.Equal(expected, camera.GevScpsPacketSize);
    }

    [Theory]
    [InlineData("8-24", "2-6")]
    [InlineData("", "")]
    public void Spatial_ROIs_round_trip(string x, string y)
    {
        // Starts from other ROIs, so reading back x and y proves the setters took effect; empty
        // strings come back as empty.
        using var camera = Connect("SpatialROIX=8-16", "SpatialROIY=0-2");
        camera.SpatialROI = x;
        camera.SpatialROIY = y;
        Assert.Equal((x, y), (camera.SpatialROI, camera.SpatialROIY));
    }

    [Theory]
    [InlineData(true, "4-20")] // OffsetX goes in steps of 8
    [InlineData(true, "0-40")] // the sensor is 32 wide
    [InlineData(false, "1-5")] // OffsetY goes in steps of 2
    [InlineData(false, "0-10")] // and 8 high
    public void A_ROI_off_the_increment_or_beyond_the_sensor_is_refused(bool x, string roi)
    {
        using var camera = Connect();
        // Both the off-increment and the oversized ROIs must throw CodedException from the setter.
        Assert.Throws<CodedException>(() =>
        {
            if (x)
                camera.SpatialROI = roi;
            else
                camera.SpatialROIY = roi;
        });
    }

    [Theory]
    [InlineData("Width", true, 8, 32, 8)]
    [InlineData("ExposureTime", true, 10, 2000000, double.NaN)]
    [InlineData("DigitalRed", true, 1, 16, double.NaN)]
    [InlineData("TriggerMode", false, double.NaN, double.NaN, double.NaN)]
    public void GetDataTypeSettings_describes_numeric_nodes(string name, bool enabled, double min, double max, double inc)
    {
        using var camera = Connect();
        // NaN stands for a bound or increment the node does not give; TriggerMode is reported
        // disabled with all three NaN.
        Assert.Equal(new Camera.DataTypeSettings(enabled, min, max, inc), camera.GetDataTypeSettings(name));
    }

    [Fact]
    public void A_node_call_on_an_invalidated_handle_reopens_the_camera_and_retries()
    {
        using var camera = Connect();
        // After this reconnect the camera's old handle is no longer valid. The setter below must
        // reopen the camera and retry instead of failing.
        Assert.Equal(1, peak_standin_ReconnectDevice("4108", true, false, true));
        camera.IntegrationTime = 2000;
        Assert.Equal(2000f, camera.IntegrationTime);
    }

    [Fact]
    public void A_reconnect_reaches_the_open_camera_once_after_ReInitialize_and_no_disposed_camera()
    {
        // Collects log messages in memory so the reconnect callbacks can be counted.
        var log = new NLog.Targets.MemoryTarget { Layout = "${message}" };
        LogManager.Setup().LoadConfiguration(c => c.ForLogger().WriteTo(log));
        peak.Library.Initialize(); // keeps the library open when the first camera is disposed
        try
        {
            // This camera is disposed before the reconnect, so it must not log a reconnect
            // message.
            Connect().Dispose();
            using var camera = Connect();
            // ReInitialize must not leave a second reconnect handler behind, or the message below
            // would appear twice.
            camera.ReInitialize();
            peak_standin_ReconnectDevice("4108", true, false, true);
            Assert.Single(log.Logs, l => l.StartsWith("Reconnected-Device-Callback"));
        }
        finally
        {
            peak.Library.Close();
            // Removes the in-memory logging configuration so it does not carry into later tests.
            LogManager.Configuration = null;
        }
    }

    [Fact]
    public void A_reconnect_that_changed_the_payload_size_gets_new_buffers_and_restarts_acquisition()
    {
        // ROI 0-4 makes the first buffers 32×4 bytes.
        using var camera = Connect("SpatialROIY=0-4");
        camera.OpenShutter();
        camera.PreCaptureFrames();
        camera.CaptureFrame();
        // The camera comes back with its power-on settings (the full sensor) and not acquiring.
        peak_standin_ReconnectDevice("4108", false, false, false);
        // This is the first capture after the reconnect, so it must notice the larger payload,
        // replace the buffers and start acquisition again.
        camera.CaptureFrame();
        // Reads the private _dataStream field by reflection to inspect the buffers the camera
        // announced.
        var stream = (DataStream)typeof(PELRIMEXCamera).GetField("_dataStream", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(camera)!;
        // Every announced buffer now holds the full 32×8 sensor frame.
        Assert.All(stream.AnnouncedBuffers(), b => Assert.Equal(32u * 8, b.Size()));
        camera.PostCaptureFrames();
        // Received is never cleared in this test, so 8 counts the lines from both CaptureFrame
        // calls since Connect.
        Assert.Equal(8, ((Frames)camera.OnFrameCallback).Received.Count);
    }
}
