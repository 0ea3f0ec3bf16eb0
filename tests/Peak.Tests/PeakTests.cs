/*
 * Provides the shared base for the peak library tests and tests the library's core: start and
 * close counting, device discovery and its events, device list copies, buffer acquisition, the
 * path from producer library to device, node rules and reconnects. PeakTest starts the library in
 * its constructor and closes it in Dispose, so each test pairs one Initialize with one Close. The
 * library's state is process-wide, so every class that uses it joins the "peak library" collection
 * and the classes run one at a time. Producer files written into each test's own temp folder
 * supply the devices.
 */
using System.Runtime.InteropServices;
using peak;
using peak.core;
using peak.core.nodes;

namespace Peak.Tests;

/// <summary>
/// The library, its device manager and the GENICAM_GENTL64_PATH variable are process-wide, so every
/// class that starts the library is in this collection.
/// </summary>
[CollectionDefinition("peak library")]
public class PeakLibraryCollection;

/// <summary>
/// Writes producer files (one device per line: serial; model; interface; width; height) into a
/// temp folder of its own and keeps the library started for the test.
/// </summary>
public abstract class PeakTest : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets a folder of its own.
    /// </summary>
    protected readonly string Folder = Directory.CreateTempSubdirectory("peak-tests-").FullName;

    /// <summary>
    /// Balanced by the Close in Dispose; tests that call Initialize again add their own Close.
    /// </summary>
    protected PeakTest() => Library.Initialize();

    /// <summary>
    /// Writes one device per line and returns the path for AddProducerLibrary.
    /// </summary>
    protected string Producer(string name, params string[] lines)
    {
        var path = Path.Combine(Folder, name);
        File.WriteAllLines(path, lines);
        return path;
    }

    /// <summary>The first device of a producer, opened through the device manager.</summary>
    protected Device Open(string producer, DeviceAccessType access = DeviceAccessType.Control)
    {
        var manager = DeviceManager.Instance();
        manager.AddProducerLibrary(producer);
        manager.Update(DeviceManager.UpdatePolicy.DontScanEnvironmentForProducerLibraries);
        // Opens the first device listed, so the producer needs at least one line.
        return manager.Devices()[0].OpenDevice(access);
    }

    /// <summary>
    /// The remote device's first node map, the one that holds camera nodes such as Width and Gain.
    /// </summary>
    protected static NodeMap Nodes(Device device) => device.RemoteDevice().NodeMaps()[0];

    /// <summary>
    /// Fails the test if nothing is thrown; otherwise returns the message, so the test can check
    /// the return code it contains.
    /// </summary>
    protected static string ErrorOf(Action call) => Assert.ThrowsAny<Exception>(call).Message;

    public void Dispose()
    {
        // Closes the library before deleting the folder that holds the producer files it loaded.
        Library.Close();
        Directory.Delete(Folder, true);
    }

    /// <summary>
    /// The same native reconnect call as in the camera tests, shared by the subclasses here.
    /// </summary>
    [DllImport("libvision_api_interface")]
    protected static extern int peak_standin_ReconnectDevice(string serial, bool successful, bool acquisitionRunning, bool configurationRestored);
}

/// <summary>
/// Not a PeakTest, so the library starts out closed and the test controls every Initialize and
/// Close itself.
/// </summary>
[Collection("peak library")]
public class LibraryTests
{
    [Fact]
    public void Library_StartsAndCloses_AndCallsOutsideFail()
    {
        // Any call fails with NOT_INITIALIZED before Initialize.
        Assert.Contains("PEAK_RETURN_CODE_NOT_INITIALIZED", Assert.ThrowsAny<Exception>(() => Library.Version()).Message);
        Library.Initialize();
        // A second Initialize adds to the count, so it needs a second Close.
        Library.Initialize();
        Assert.Equal("1.0.0", Library.Version().ToString());
        Library.Close();
        // Each Initialize has its Close: the library still runs after the first one.
        Assert.NotNull(DeviceManager.Instance());
        Library.Close();
        // After both Closes the library is shut and the device manager is no longer available.
        Assert.Contains("PEAK_RETURN_CODE_NOT_INITIALIZED", Assert.ThrowsAny<Exception>(() => DeviceManager.Instance()).Message);
        // A Close beyond the number of Initialize calls fails too.
        Assert.Contains("PEAK_RETURN_CODE_NOT_INITIALIZED", Assert.ThrowsAny<Exception>(() => Library.Close()).Message);
    }
}

[Collection("peak library")]
public class DeviceManagerTests : PeakTest
{
    [Fact]
    public void Update_FindsDevicesOfTheProducers_AndReportsChanges()
    {
        // Two devices on two interfaces of one producer.
        var producer = Producer("a.cti", "S1; CAM-100; eth0; 640; 480", "S2; CAM-200; eth1; 1280; 1024");
        var manager = DeviceManager.Instance();
        var found = new List<string>();
        var lost = new List<string>();
        var errors = new List<string>();
        var listChanges = 0;
        manager.DeviceFoundEvent += (_, d) => found.Add(d.SerialNumber());
        manager.DeviceLostEvent += (_, key) => lost.Add(key);
        manager.DeviceListChangedEvent += _ => listChanges++;
        manager.AddProducerLibrary(producer);
        // The missing file is reported through the error callback given to Update, while the other
        // producer is still read.
        manager.AddProducerLibrary(Path.Combine(Folder, "missing.cti"));
        manager.Update(DeviceManager.UpdatePolicy.DontScanEnvironmentForProducerLibraries, errors.Add);

        Assert.Equal(["S1", "S2"], found);
        Assert.Contains("missing.cti", Assert.Single(errors));
        // One list-change event covers the update that found both devices.
        Assert.Equal(1, listChanges);
        Assert.Single(manager.Systems());
        Assert.Equal(["eth0", "eth1"], manager.Interfaces().Select(i => i.DisplayName()));
        Assert.Equal("CAM-200", manager.Devices()[1].ModelName());

        var s1Key = manager.Devices()[0].Key();
        // Rewriting the producer without S1 makes the next Update report S1 lost, by the key it
        // had.
        File.WriteAllLines(producer, ["S2; CAM-200; eth1; 1280; 1024"]);
        manager.Update();
        Assert.Equal([s1Key], lost);
        Assert.Equal(2, listChanges);
        Assert.Equal(["S2"], manager.Devices().Select(d => d.SerialNumber()));

        // Reset clears the list of found devices.
        manager.Reset();
        Assert.Empty(manager.Devices());
    }

    [Fact]
    public void DeviceList_IsAnEditableCopy_WhoseElementsCompareByDevice()
    {
        var manager = DeviceManager.Instance();
        manager.AddProducerLibrary(Producer("a.cti", "S1; CAM-100; eth0; 64; 32", "S2; CAM-200; eth0; 64; 32"));
        manager.Update(DeviceManager.UpdatePolicy.DontScanEnvironmentForProducerLibraries);
        // Devices() returns a copy, so the edits below leave the manager's list at 2 (checked at
        // the end).
        using var devices = manager.Devices();
        var (s1, s2) = (devices[0], devices[1]);
        Assert.False(devices.IsEmpty);
        // IndexOf on another copy finds s2 at 1, so elements compare by the device and not by
        // object.
        Assert.Equal(1, manager.Devices().IndexOf(s2));

        devices.Insert(0, s2);
        devices.Add(s1);
        devices.AddRange(devices.GetRange(1, 2));
        // [S1,S2]; Insert(0,S2) gives [S2,S1,S2]; Add(S1) gives [S2,S1,S2,S1]; GetRange(1,2) is
        // [S1,S2], which is appended.
        Assert.Equal(["S2", "S1", "S2", "S1", "S1", "S2"], devices.Select(d => d.SerialNumber()));
        Assert.Equal(4, devices.LastIndexOf(s1));
        // [S2,S1,S2], then [S1,S1,S2]. Remove drops the first S1, leaving [S1,S2], and Reverse
        // gives [S2,S1].
        devices.RemoveRange(3, 3);
        devices[0] = s1;
        Assert.True(devices.Remove(s1));
        devices.Reverse();
        Assert.Equal(["S2", "S1"], devices.Select(d => d.SerialNumber()));
        // Index 3 is past the end of a 2-element list, and GetRange(1,2) would need 3 elements.
        Assert.Throws<ArgumentException>(() => devices.Insert(3, s1));
        Assert.Throws<ArgumentException>(() => devices.GetRange(1, 2));

        devices.Clear();
        Assert.True(devices.IsEmpty);
        Assert.False(devices.Contains(s1));
        Assert.Equal(2, manager.Devices().Count);
    }
}

[Collection("peak library")]
public class AcquisitionTests : PeakTest
{
    [Fact]
    public async Task DataStream_DeliversBayerFrames_OfPayloadSize()
    {
        // The sensor is 640×480, cut down to a 64×32 ROI at OffsetX 8.
        using var device = Open(Producer("a.cti", "S1; CAM-100; eth0; 640; 480"));
        var nodes = Nodes(device);
        nodes.FindNodeInteger("Width").SetValue(64);
        nodes.FindNodeInteger("Height").SetValue(32);
        nodes.FindNodeInteger("OffsetX").SetValue(8);
        nodes.FindNodeFloat("AcquisitionFrameRate").SetValue(100);
        // Read after the ROI is set, so the payload fits a 64×32 frame.
        var payload = (uint)nodes.FindNodeInteger("PayloadSize").Value();
        using var stream = device.DataStreams()[0].OpenDataStream();
        // Announces and queues exactly the minimum number of buffers the stream asks for.
        for (var i = 0; i < stream.NumBuffersAnnouncedMinRequired(); i++)
            stream.QueueBuffer(stream.AllocAndAnnounceBuffer(payload, IntPtr.Zero));
        stream.StartAcquisition(AcquisitionStartMode.Default, DataStream.INFINITE_NUMBER);
        nodes.FindNodeCommand("AcquisitionStart").Execute();

        var frameIds = new List<ulong>();
        for (var i = 0; i < 5; i++)
        {
            var buffer = stream.WaitForFinishedBuffer(1000);
            Assert.Equal((payload, 64u, 32u), (buffer.Size(), buffer.Width(), buffer.Height()));
            var pixels = new byte[payload];
            Marshal.Copy(buffer.BasePtr(), pixels, 0, (int)payload);
            // Pixel (x, y) of frame f is (OffsetX + x + 2 (OffsetY + y) + 3 f) mod 256.
            Assert.Equal((byte)(8 + 5 + 2 * 3 + 3 * buffer.FrameID()), pixels[3 * 64 + 5]);
            frameIds.Add(buffer.FrameID());
            // Returning each buffer keeps the small pool cycling; without it the stream would run
            // out of buffers.
            stream.QueueBuffer(buffer);
        }
        Assert.Equal(Enumerable.Range((int)frameIds[0], 5).Select(i => (ulong)i), frameIds);
        Assert.True(stream.IsGrabbing());

        nodes.FindNodeCommand("AcquisitionStop").Execute();
        // DiscardAll leaves no finished buffer, so the next wait times out.
        stream.Flush(DataStreamFlushMode.DiscardAll);
        Assert.Contains("PEAK_RETURN_CODE_TIMEOUT", ErrorOf(() => stream.WaitForFinishedBuffer(50)));
        var waiting = Task.Run(() => ErrorOf(() => stream.WaitForFinishedBuffer(10000)));
        Thread.Sleep(100);
        stream.KillWait();
        Assert.Contains("PEAK_RETURN_CODE_ABORTED", await waiting);

        stream.StopAcquisition();
        // The first StopAcquisition already stopped the stream, so a second one fails.
        Assert.Contains("Stream is not started", ErrorOf(() => stream.StopAcquisition(AcquisitionStopMode.Default)));
        // Revokes every announced buffer after the stream has stopped.
        foreach (var buffer in stream.AnnouncedBuffers())
            stream.RevokeBuffer(buffer);
        Assert.Equal(0u, stream.NumBuffersAnnounced());
    }
}

[Collection("peak library")]
public class ModuleTreeTests : PeakTest
{
    [Fact]
    public void ProducerLibrary_LeadsThroughSystemAndInterface_ToAnOpenableDevice()
    {
        // The folder holds b.cti only, for the environment search below.
        var path = Producer("b.cti", "S7; CAM-300; usb0; 800; 600");
        // The native side reads the process environment, which Environment.SetEnvironmentVariable
        // does not change on Linux.
        setenv("GENICAM_GENTL64_PATH", "/nonexistent:" + Folder, 1);
        // The nonexistent folder in the path adds nothing, so only b.cti is found.
        try { Assert.Equal([path], EnvironmentInspector.CollectCTIPaths()); }
        finally { unsetenv("GENICAM_GENTL64_PATH"); }

        // Opens the producer directly, without the device manager.
        using var library = ProducerLibrary.Open(path);
        using var system = library.System().OpenSystem();
        Assert.Equal("b.cti", system.CTIFileName());
        // Interfaces, and below devices, show up only after an update, which takes a timeout in
        // ms.
        system.UpdateInterfaces(100);
        using var iface = system.Interfaces()[0].OpenInterface();
        Assert.Equal("usb0", iface.DisplayName());
        iface.UpdateDevices(100);
        var descriptor = iface.Devices()[0];
        Assert.Equal(("S7", "CAM-300", DeviceAccessStatus.ReadWrite), (descriptor.SerialNumber(), descriptor.ModelName(), descriptor.AccessStatus()));
        // The raw serial-number information ends with a 0 byte.
        Assert.Equal("S7\0"u8.ToArray(), descriptor.Info((int)DeviceInformationRole.SerialNumber).Data.ToArray());
        Device announced = null;
        descriptor.DeviceOpenedEvent += (_, d) => announced = d;

        // OpenedDevice gives a second handle to the device that is already open, and the
        // DeviceOpenedEvent passes a third.
        using (var device = descriptor.OpenDevice(DeviceAccessType.Control))
        using (var opened = descriptor.OpenedDevice())
        {
            Assert.Equal(device.Key(), opened.Key());
            Assert.Equal(device.Key(), announced.Key());
            // Control access is exclusive while the device is open.
            Assert.False(descriptor.IsOpenable(DeviceAccessType.Control));
            Assert.Contains("PEAK_RETURN_CODE_ACCESS_DENIED", ErrorOf(() => descriptor.OpenDevice(DeviceAccessType.Control)));
            // Disposes the event's handle here, so after the using block no handle is left.
            announced.Dispose();
        }
        // The device closed with its last handle.
        Assert.True(descriptor.IsOpenable(DeviceAccessType.Control));
        // With all handles gone the device is closed, so the descriptor reports it openable again
        // and has no opened device.
        Assert.Null(descriptor.OpenedDevice());
        Assert.Contains("PEAK_RETURN_CODE_CTI_LOADING_ERROR", ErrorOf(() => ProducerLibrary.Open(Path.Combine(Folder, "none.cti"))));
    }

    /// <summary>
    /// Sets the variable in the process environment the native side reads.
    /// </summary>
    [DllImport("libc")]
    private static extern int setenv(string name, string value, int overwrite);

    [DllImport("libc")]
    private static extern int unsetenv(string name);
}

[Collection("peak library")]
public class NodeMapTests : PeakTest
{
    [Fact]
    public void NodeMap_ServesEachNodeType_WithItsRules()
    {
        using var device = Open(Producer("c.cti", "S9; CAM-400; eth0; 1000; 500"));
        var nodes = Nodes(device);
        var width = nodes.FindNode<IntegerNode>("Width");
        // Width runs from 8 to the 1000-pixel sensor width in fixed steps of 8.
        Assert.Equal((8L, 1000L, 8L, NodeIncrementType.FixedIncrement), (width.Minimum(), width.Maximum(), width.Increment(), width.IncrementType()));
        var changed = new List<string>();
        nodes.FindNode("PayloadSize").ChangedEvent += (_, n) => changed.Add(n.Name());
        // Only PayloadSize has a change handler, so "PayloadSize" is the only name recorded.
        width.SetValue(496);
        Assert.Equal(["PayloadSize"], changed);
        Assert.Equal(496L * 500, nodes.FindNodeInteger("PayloadSize").Value());
        // OffsetX may go up to 1000 - 496 = 504.
        Assert.Equal(504L, nodes.FindNodeInteger("OffsetX").Maximum());
        Assert.Equal(["PayloadSize", "OffsetX"], width.InvalidatedNodes().Select(n => n.Name()));

        nodes.FindNodeFloat("ExposureTime").SetValue(20000);
        // An exposure of 20000 caps the frame rate at 1,000,000 / 20000 = 50.
        Assert.Equal(50.0, nodes.FindNodeFloat("AcquisitionFrameRate").Maximum());
        nodes.FindNodeBoolean("ReconnectEnable").SetValue(true);
        Assert.True(nodes.FindNode<BooleanNode>("ReconnectEnable").Value());
        nodes.FindNodeString("DeviceUserID").SetValue("left");
        // DeviceUserID becomes the device's user-defined name.
        Assert.Equal("left", device.UserDefinedName());

        // Gain keeps one value per GainSelector entry, with its own range.
        var selector = nodes.FindNodeEnumeration("GainSelector");
        var gain = nodes.FindNodeFloat("Gain");
        selector.SetCurrentEntry("DigitalRed");
        gain.SetValue(12);
        selector.SetCurrentEntry("AnalogAll");
        // AnalogAll keeps its own value of 1 and its maximum of 8, apart from the 12 set for
        // DigitalRed.
        Assert.Equal((1.0, 8.0), (gain.Value(), gain.Maximum()));
        // FindEntry looks the entry up by its number, and 2 gives DigitalRed with the 12 set
        // before.
        selector.SetCurrentEntry(selector.FindEntry(2));
        Assert.Equal(("DigitalRed", 12.0), (selector.CurrentEntry().SymbolicValue(), gain.Value()));
        Assert.Equal("GainSelector", gain.SelectingNodes().Single().Name());
        Assert.Equal(5, selector.Entries().Count);

        // A user set keeps what UserSetSave stored; Default holds the power-on values.
        nodes.FindNodeEnumeration("UserSetSelector").SetCurrentEntry("UserSet0");
        // Saves width 496 to UserSet0; the load after changing the width to 8 must bring back 496.
        nodes.FindNodeCommand("UserSetSave").Execute();
        width.SetValue(8);
        nodes.FindNodeCommand("UserSetLoad").Execute();
        Assert.Equal(496L, width.Value());
        nodes.FindNodeEnumeration("UserSetSelector").SetCurrentEntry("Default");
        // The Default set cannot be saved over.
        Assert.Contains("PEAK_RETURN_CODE_ACCESS_DENIED", ErrorOf(() => nodes.FindNodeCommand("UserSetSave").Execute()));

        var file = Path.Combine(Folder, "nodes.txt");
        nodes.StoreToFile(file);
        // Default is still selected, so loading it resets the width to the sensor's 1000.
        nodes.FindNodeCommand("UserSetLoad").Execute();
        Assert.Equal(1000L, width.Value());
        // The stored file brings back the width and the user ID saved with it.
        nodes.LoadFromFile(file);
        Assert.Equal((496L, "left"), (width.Value(), nodes.FindNodeString("DeviceUserID").Value()));

        Assert.Contains("ImageFormatControl", nodes.FindNodeCategory("Root").SubNodes().Select(n => n.Name()));
        Assert.Equal(NodeType.EnumerationEntry, nodes.FindNode("EnumEntry_TriggerMode_On").Type());
        // ExposureTime is a float node, so asking for it as an integer node yields null and not an
        // error.
        Assert.Null(nodes.TryFindNode<IntegerNode>("ExposureTime"));
        Assert.Contains("PEAK_RETURN_CODE_NOT_FOUND", ErrorOf(() => nodes.FindNode("NoSuchNode")));
        // Tries the lock on another thread, since a lock held by this thread says nothing about
        // other threads.
        NodeMap.ScopedNodeMapLock TryLockElsewhere()
        {
            NodeMap.ScopedNodeMapLock result = null;
            var thread = new Thread(() => result = nodes.TryLock());
            thread.Start();
            thread.Join();
            return result;
        }
        // While this thread holds the lock, the other thread's TryLock gets null.
        using (nodes.Lock())
            Assert.Null(TryLockElsewhere());
        // Once released, the lock succeeds and is disposed at once.
        TryLockElsewhere().Dispose();
    }

    [Theory]
    [InlineData("Width", 1004, false, "PEAK_RETURN_CODE_OUT_OF_RANGE")]   // off the increment
    [InlineData("Width", 1008, false, "PEAK_RETURN_CODE_OUT_OF_RANGE")]   // above the sensor
    [InlineData("BinningHorizontal", 3, false, "PEAK_RETURN_CODE_OUT_OF_RANGE")]  // not a valid value
    [InlineData("PayloadSize", 64, false, "PEAK_RETURN_CODE_ACCESS_DENIED")]  // read-only
    [InlineData("Height", 64, true, "PEAK_RETURN_CODE_ACCESS_DENIED")]  // TLParamsLocked
    public void IntegerNode_RejectsWhatItsRulesForbid(string name, long value, bool locked, string code)
    {
        using var device = Open(Producer("c.cti", "S9; CAM-400; eth0; 1000; 500"));
        var nodes = Nodes(device);
        // Setting TLParamsLocked to 1 makes Height read-only; 0 leaves the nodes writable.
        nodes.FindNodeInteger("TLParamsLocked").SetValue(locked ? 1 : 0);
        var node = nodes.FindNodeInteger(name);
        Assert.Contains(code, ErrorOf(() => node.SetValue(value)));
        if (locked)
            Assert.Equal(NodeAccessStatus.ReadOnly, node.AccessStatus());
    }

    [Fact]
    public void ReadOnlyAccess_MakesEveryNodeReadOnly()
    {
        using var device = Open(Producer("c.cti", "S9; CAM-400; eth0; 1000; 500"), DeviceAccessType.ReadOnly);
        // A device opened read-only refuses every write, even to nodes that are normally writable.
        Assert.Contains("PEAK_RETURN_CODE_ACCESS_DENIED", ErrorOf(() => Nodes(device).FindNodeFloat("ExposureTime").SetValue(100)));
    }
}

[Collection("peak library")]
public class ReconnectTests : PeakTest
{
    [Theory]
    [InlineData(false, false, false)]
    [InlineData(true, true, true)]
    public void Reconnect_FiresEvents_AndRenewsTheNodeMap(bool successful, bool running, bool restored)
    {
        // Sets Width 160 before the reconnect so the result shows whether the configuration was
        // restored.
        using var device = Open(Producer("d.cti", "R1; CAM-500; eth0; 320; 240"));
        var nodes = Nodes(device);
        nodes.FindNodeInteger("Width").SetValue(160);
        using var stream = device.DataStreams()[0].OpenDataStream();
        for (var i = 0; i < 3; i++)
            stream.QueueBuffer(stream.AllocAndAnnounceBuffer(160 * 240, IntPtr.Zero));
        stream.StartAcquisition();
        nodes.FindNodeCommand("AcquisitionStart").Execute();
        // Proves frames flow before the reconnect and returns the buffer to the queue.
        stream.QueueBuffer(stream.WaitForFinishedBuffer(1000));

        var manager = DeviceManager.Instance();
        var events = new List<string>();
        DeviceReconnectInformation info = null;
        manager.DeviceLostEvent += (_, _) => events.Add("lost");
        manager.DeviceDisconnectedEvent += (_, d) => events.Add("disconnected " + d.SerialNumber());
        manager.DeviceReconnectedEvent += (_, d, i) => (events, info) = ([.. events, "reconnected " + d.SerialNumber()], i);
        // Calls the native reconnect with the theory's flags; 1 means the device was found.
        Assert.Equal(1, peak_standin_ReconnectDevice("R1", successful, running, restored));

        // The manager fires lost, then disconnected, then reconnected, in that order.
        Assert.Equal(["lost", "disconnected R1", "reconnected R1"], events);
        Assert.Equal((successful, running, restored), (info.IsSuccessful(), info.IsRemoteDeviceAcquisitionRunning(), info.IsRemoteDeviceConfigurationRestored()));
        // The node map fetched before the reconnect now has an invalid handle.
        Assert.Contains("PEAK_RETURN_CODE_INVALID_HANDLE", ErrorOf(() => nodes.HasNode("Width")));
        // A fresh node map comes from the device the manager lists as opened.
        var renewed = Nodes(DeviceManager.Instance().Devices()[0].OpenedDevice());
        // Without a restored configuration the width is back at the full 320.
        Assert.Equal(restored ? 160 : 320, renewed.FindNodeInteger("Width").Value());

        // The data stream and its buffers stay; frames come while the camera acquires.
        stream.Flush(DataStreamFlushMode.AllToInputPool);
        if (!running)
        {
            // The camera came back without acquiring, so no frame arrives until AcquisitionStart
            // runs again.
            Assert.Contains("PEAK_RETURN_CODE_TIMEOUT", ErrorOf(() => stream.WaitForFinishedBuffer(100)));
            renewed.FindNodeCommand("AcquisitionStart").Execute();
        }
        var buffer = stream.WaitForFinishedBuffer(1000);
        // Buffers announced for the old payload take only part of a larger frame.
        Assert.Equal(!restored, buffer.IsIncomplete());
    }
}
