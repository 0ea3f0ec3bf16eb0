/*
 * Tests events, firmware updates, camera files and register access through the PeakTest helpers,
 * each against one device from a producer file. Remote device events arrive one per frame and fill
 * the event nodes of the node map. FirmwareUpdater reads plain-text files with one key and value
 * per line, checks them against the camera's model and reports each step to a progress observer.
 * FileAdapter files and port registers keep their contents between reads and writes; files also
 * persist when the device is closed and reopened.
 */
using System.Text;
using peak;
using peak.core;
using peak.core.@file;
using std;

namespace Peak.Tests;

[Collection("peak library")]
public class EventTests : PeakTest
{
    [Fact]
    public void RemoteDeviceEvents_ComePerFrame_AndFillTheEventNodes()
    {
        using var device = Open(Producer("a.cti", "S1; CAM-100; eth0; 64; 32"));
        var nodes = Nodes(device);
        // At 100 frames a second, events come far more often than the 1000 ms each wait allows.
        nodes.FindNodeFloat("AcquisitionFrameRate").SetValue(100);
        using var events = device.EnableEvents(EventType.RemoteDevice);
        nodes.FindNodeCommand("AcquisitionStart").Execute();

        var frames = new List<ulong>();
        for (var i = 0; i < 3; i++)
        {
            using var e = events.WaitForEvent(1000);
            Assert.Equal((EventType.RemoteDevice, 0x9001ul), (e.Type(), e.ID()));
            var data = e.Data().ToArray();
            // Data: frame ID and timestamp (ns); raw data: the event ID, then the data.
            Assert.Equal([.. BitConverter.GetBytes(0x9001ul), .. data], e.RawData().ToArray());
            Assert.True(nodes.HasEventSupportedData(e));
            nodes.UpdateEventNodes(e);
            // The data holds the frame ID at byte 0 and the timestamp at byte 8. UpdateEventNodes
            // must copy both into these nodes.
            Assert.Equal(BitConverter.ToUInt64(data, 0), (ulong)nodes.FindNodeInteger("EventExposureEndFrameID").Value());
            Assert.Equal(BitConverter.ToUInt64(data, 8), (ulong)nodes.FindNodeInteger("EventExposureEndTimestamp").Value());
            frames.Add(BitConverter.ToUInt64(data, 0));
        }
        // One event per frame, so the three frame IDs are consecutive.
        Assert.Equal([frames[0], frames[0] + 1, frames[0] + 2], frames);

        nodes.FindNodeCommand("AcquisitionStop").Execute();
        // At least 3, because more events may fire before AcquisitionStop takes effect.
        Assert.True(events.NumEventsFired() >= 3);
        events.FlushEvents();
        Assert.Equal(0u, events.NumEventsInQueue());
        // After the flush the queue is empty, so a short wait must time out.
        Assert.Contains("PEAK_RETURN_CODE_TIMEOUT", ErrorOf(() => events.WaitForEvent(50)));
        var waiting = Task.Run(() => ErrorOf(() => events.WaitForEvent(10000)));
        // Gives the task time to block in WaitForEvent before KillWait aborts it.
        Thread.Sleep(100);
        events.KillWait();
        Assert.Contains("PEAK_RETURN_CODE_ABORTED", waiting.Result);
    }
}

[Collection("peak library")]
public class FirmwareTests : PeakTest
{
    /// <summary>
    /// Registers a producer in the test folder and returns its first device descriptor without
    /// opening it.
    /// </summary>
    private DeviceDescriptor Camera()
    {
        var manager = DeviceManager.Instance();
        manager.AddProducerLibrary(Producer("a.cti", "S1; CAM-100; eth0; 64; 32"));
        manager.Update(DeviceManager.UpdatePolicy.DontScanEnvironmentForProducerLibraries);
        return manager.Devices()[0];
    }

    private string Firmware(params string[] lines)
    {
        // The name counts the files already in Folder, so each call gets a new file. With a.cti
        // already present, the first firmware file is fw1.guf.
        var path = Path.Combine(Folder, $"fw{Directory.GetFiles(Folder).Length}.guf");
        File.WriteAllLines(path, lines);
        return path;
    }

    [Fact]
    public void UpdateDevice_RunsTheStepsWithEvents_AndTheCameraTakesTheNewVersion()
    {
        var camera = Camera();
        using var updater = new FirmwareUpdater();
        // One key per line, with # marking a comment line; each Step line gives a name, a time in
        // ms and an optional text.
        var info = updater.CollectFirmwareUpdateInformation(Firmware("# firmware", "Version: 2.1.0", "Models: CAM-50, CAM-100",
            "VersionStyle: Semantic", "UserSetPersistence: Full", "Step: UploadFile 20 Writing the image", "Step: ResetDevice 8"), camera)[0];
        // No sequencer-set line was given, so that persistence reads None.
        Assert.Equal((true, "2.1.0", FirmwareUpdateVersionStyle.Semantic, FirmwareUpdatePersistence.Full, FirmwareUpdatePersistence.None),
            (info.IsValid(), info.Version(), info.VersionStyle(), info.UserSetPersistence(), info.SequencerSetPersistence()));
        var seen = new List<string>();
        using var observer = new FirmwareUpdateProgressObserver();
        observer.UpdateStartedEvent += (_, i, ms) => seen.Add($"started {i.Version()} {ms}");
        observer.UpdateStepStartedEvent += (_, step, ms, text) => seen.Add($"{step} {ms} {text}");
        observer.UpdateStepProgressChangedEvent += (_, step, progress) => seen.Add($"{step} {progress}%");
        observer.UpdateStepFinishedEvent += (_, step) => seen.Add($"{step} done");
        observer.UpdateFinishedEvent += _ => seen.Add("finished");
        observer.UpdateFailedEvent += (_, why) => seen.Add("failed");

        updater.UpdateDevice(camera, info, observer);

        // The started event reports 28 ms, the sum of the two steps (20 + 8). Each step reports
        // progress in quarters. ResetDevice has no text, which leaves a trailing space.
        Assert.Equal(["started 2.1.0 28", "UploadFile 20 Writing the image", "UploadFile 25%", "UploadFile 50%", "UploadFile 75%",
            "UploadFile 100%", "UploadFile done", "ResetDevice 8 ", "ResetDevice 25%", "ResetDevice 50%", "ResetDevice 75%",
            "ResetDevice 100%", "ResetDevice done", "finished"], seen);
        // Reopening the device shows the version the update wrote.
        using (var device = camera.OpenDevice(DeviceAccessType.Control))
            Assert.Equal("2.1.0", Nodes(device).FindNodeString("DeviceFirmwareVersion").Value());

        // A file for another model gives invalid information, and updating with it fails.
        var other = updater.CollectFirmwareUpdateInformation(Firmware("Version: 3.0.0", "Models: CAM-900", "Step: UploadFile 1 x"), camera)[0];
        Assert.False(other.IsValid());
        seen.Clear();
        // A file for another model fails before the started event, so only "failed" is recorded.
        Assert.Contains("does not fit the device S1 (CAM-100)", ErrorOf(() => updater.UpdateDevice(camera, other, observer)));
        // A camera that needs longer to restart than the reset discovery timeout fails too.
        Assert.Contains("did not come back within 5 ms", ErrorOf(() => updater.UpdateDevice(camera, info, observer, 5)));
        Assert.Equal(["failed", "started 2.1.0 28", "UploadFile 20 Writing the image", "UploadFile 25%", "UploadFile 50%", "UploadFile 75%",
            "UploadFile 100%", "UploadFile done", "failed"], seen);
    }

    [Theory]
    [InlineData("Step: Flash 10", "line 2: expected 'Step: <step> <ms> [text]'")]
    [InlineData("VersionStyle: Roman", "line 2: 'Roman' is neither Dotted nor Semantic")]
    [InlineData("Checksum: 12", "line 2: unknown key 'Checksum'")]
    public void CollectFirmwareUpdateInformation_RejectsAMalformedFile(string line, string error)
    {
        using var updater = new FirmwareUpdater();
        Assert.Contains(error, ErrorOf(() => updater.CollectFirmwareUpdateInformation(Firmware("Version: 1.1.0", line))));
    }
}

[Collection("peak library")]
public class FileAccessTests : PeakTest
{
    [Fact]
    public void FileAdapter_WritesReadsAndDeletes_FilesThatStayWithTheCamera()
    {
        var producer = Producer("a.cti", "S1; CAM-100; eth0; 64; 32");
        using (var device = Open(producer))
        {
            // The camera offers two user files.
            Assert.Equal(["UserFile0", "UserFile1"], FileAdapter.AvailableFileNames(Nodes(device)));
            using var file = new FileAdapter(Nodes(device), "UserFile1");
            file.Write(new ByteCollection("hello world"u8.ToArray()));
            // Writing at offset 6 replaces only the 'w', so the file stays 11 bytes and reads
            // "hello World".
            file.Write(new ByteCollection("W"u8.ToArray()), 6);
            Assert.Equal(65536ul, file.MaxSize());
            // 65537 bytes at offset 0 exceed the 65536-byte file, and the write is refused.
            Assert.Contains("size 65537 are outside file UserFile1 (65536 bytes)", ErrorOf(() => file.Write(new ByteCollection(new byte[65537]), 0)));
            Assert.Contains("has no file UserFile7", ErrorOf(() => new FileAdapter(Nodes(device), "UserFile7")));
        }

        // A new handle after closing the first shows that the file contents stayed with the
        // camera.
        using var again = DeviceManager.Instance().Devices()[0].OpenDevice(DeviceAccessType.Control);
        using var same = new FileAdapter(Nodes(again), "UserFile1");
        Assert.Equal(11ul, same.Size());
        // Asking for 100 bytes returns only the 11 the file holds.
        Assert.Equal("hello World", Encoding.ASCII.GetString(same.Read(100).ToArray()));
        Assert.Equal("Wor", Encoding.ASCII.GetString(same.Read(3, 6).ToArray()));
        // One byte at offset 12 lies past the file's 11 bytes.
        Assert.Contains("PEAK_RETURN_CODE_OUT_OF_RANGE", ErrorOf(() => same.Read(1, 12)));
        // A write without an offset replaces the whole contents, so the size becomes 3 and not 11.
        same.Write(new ByteCollection("new"u8.ToArray()));
        Assert.Equal(3ul, same.Size());
        same.Delete();
        Assert.Equal(0ul, same.Size());
    }
}

[Collection("peak library")]
public class PortTests : PeakTest
{
    [Fact]
    public void Port_ReadsAndWritesRegisters_AndItsURLPointsToTheDescriptionFile()
    {
        using var device = Open(Producer("a.cti", "S1; CAM-100; eth0; 64; 32"));
        using var port = device.RemoteDevice().Port();
        var url = port.URLs()[0];
        // The description file is read through register 0x8000; its URL gives the file name, the
        // address and the size in hex.
        Assert.Equal((PortURLScheme.Local, 0x8000ul), (url.Scheme(), url.FileRegisterAddress()));
        Assert.Equal($"local:///{url.FileName()};8000;{url.FileSize():x}?SchemaVersion=1.1.0", url.URL());
        // Reads the description file's bytes straight from the port registers.
        var text = Encoding.ASCII.GetString(port.Read(url.FileRegisterAddress(), (uint)url.FileSize()).ToArray());
        Assert.Contains("Model: CAM-100\n", text);
        Assert.Contains("Node: UserRegister\n", text);

        var register = Nodes(device).FindNodeRegister("UserRegister");
        port.Write(register.Address(), new ByteCollection([1, 2, 3, 4]));
        // The register is 16 bytes: the 4 bytes written through the port, then zeros.
        Assert.Equal([1, 2, 3, 4, .. new byte[12]], register.Read(register.Length()).ToArray());
        register.Write(new ByteCollection([9, 8]));
        // Reading address 0x1000 through the port shows the register's bytes; a 2-byte register
        // write changed only the first two.
        Assert.Equal([9, 8, 3, 4], port.Read(0x1000, 4).ToArray());
        // 17 bytes is one more than the register's 16-byte length.
        Assert.Contains("PEAK_RETURN_CODE_OUT_OF_RANGE", ErrorOf(() => register.Read(17)));
    }

    [Theory]
    [InlineData(0xFFFFul, "PEAK_RETURN_CODE_OUT_OF_RANGE")]
    [InlineData(0x8001ul, "PEAK_RETURN_CODE_ACCESS_DENIED: The description file")]
    public void PortWrite_StaysInsideTheRegisterSpace_AndOffTheDescriptionFile(ulong address, string error)
    {
        using var device = Open(Producer("a.cti", "S1; CAM-100; eth0; 64; 32"));
        using var port = device.Port();
        // 0xFFFF lies outside the register space. 0x8001 lies inside the description file, which
        // cannot be written.
        Assert.Contains(error, ErrorOf(() => port.Write(address, new ByteCollection([1, 2]))));
    }
}
