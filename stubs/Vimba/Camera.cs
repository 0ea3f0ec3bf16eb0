// Stand-in for a GigE camera of the camera maker's .NET SDK: features live in memory; after
// AcquisitionStart each queued frame is filled with a 14-bit pattern from pixel position and frame
// number and OnFrameReceived fires, at AcquisitionFrameRate.
using System.Buffers.Binary;
using System.Diagnostics;

namespace AVT.VmbAPINET;

/// <summary>
/// Open loads starting feature values from the camera's "key: value" text file. QueueFrame accepts
/// only announced frames, and only after StartCapture. The AcquisitionStart command runs a
/// background thread that takes the oldest queued frame while capture is on, fills it, and raises
/// OnFrameReceived on that thread.
/// </summary>
public enum VmbFrameStatusType { VmbFrameStatusComplete, VmbFrameStatusIncomplete }

public class Frame(byte[] buffer) {
    internal byte[] Buffer { get; } = buffer;
    public VmbFrameStatusType ReceiveStatus { get; internal set; } = VmbFrameStatusType.VmbFrameStatusIncomplete;
}

public class Camera {
    public delegate void OnFrameReceivedHandler(Frame frame);
    public event OnFrameReceivedHandler OnFrameReceived;

    private readonly string _file;
    private readonly Dictionary<string, Feature> _features = [];
    private readonly Lock _lock = new();
    private readonly HashSet<Frame> _announced = [];
    private readonly Queue<Frame> _queued = new();
    private readonly ManualResetEvent _stop = new(false);
    private bool _capturing;
    private Thread _acquisition;
    private long _frameCount;

    internal Camera(string file) {
        _file = file;
        Id = Path.GetFileNameWithoutExtension(file);
    }

    public string Id { get; }
    public string InterfaceID { get; private set; }
    public FeatureCollection Features => new(_features);

    internal void Open(VmbAccessModeType mode) {
        // The SDK also opens cameras in read-only mode; this stub refuses every mode but full
        // access.
        if (mode != VmbAccessModeType.VmbAccessModeFull) throw new NotSupportedException("Only full access is served");
        Add(new Feature("Width", 320L), new Feature("Height", 256L), new Feature("OffsetY", 0L),
            new Feature("PayloadSize", () => Features["Width"].IntValue * Features["Height"].IntValue * 2),
            new Feature("BinningHorizontal", 1L), new Feature("BinningVertical", 1L),
            new Feature("ExposureTime", 10000.0), new Feature("AcquisitionFrameRate", 50.0),
            new Feature("DeviceTemperature", 35.0), new Feature("TriggerDelay", 0.0),
            new Feature("TriggerMode", "Off", "On"), new Feature("TriggerSelector", "FrameStart", "AcquisitionStart"),
            new Feature("TriggerActivation", "RisingEdge", "FallingEdge", "AnyEdge", "LevelHigh", "LevelLow"),
            new Feature("TriggerSource", "Freerun", "Line1", "Line2", "Software", "FixedRate"),
            new Feature("AcquisitionMode", "Continuous", "SingleFrame", "MultiFrame"),
            new Feature("GVSPAdjustPacketSize", () => { }),
            new Feature("AcquisitionStart", StartAcquisition), new Feature("AcquisitionStop", StopAcquisition));
        Dictionary<string, string> lines = File.ReadAllLines(_file).Select(l => l.Split(':', 2)).Where(kv => kv.Length == 2)
                                                .ToDictionary(kv => kv[0].Trim(), kv => kv[1].Trim());
        foreach ((string key, string value) in lines) {
            if (_features.TryGetValue(key, out Feature f)) f.SetStart(value);
        }
        // The network adapter the camera is reached through; a local stand-in camera is on loopback.
        InterfaceID = lines.GetValueOrDefault("Interface", "lo");
    }

    private void Add(params Feature[] features) {
        foreach (Feature f in features) _features[f.Name] = f;
    }

    public void AnnounceFrame(Frame frame) {
        lock (_lock) _announced.Add(frame);
    }

    public void StartCapture() {
        lock (_lock) _capturing = true;
    }

    public void QueueFrame(Frame frame) {
        lock (_lock) {
            if (!_capturing || !_announced.Contains(frame)) throw new InvalidOperationException("Frame not announced or capture not started");
            _queued.Enqueue(frame);
        }
    }

    public void EndCapture() {
        lock (_lock) _capturing = false;
    }

    public void FlushQueue() {
        lock (_lock) _queued.Clear();
    }

    public void RevokeAllFrames() {
        lock (_lock) {
            _announced.Clear();
            _queued.Clear();
        }
    }

    /// <summary>
    /// Here Close only stops acquisition, leaving features, announced frames and queued frames as
    /// they were, whereas the SDK ends the camera session.
    /// </summary>
    public void Close() => StopAcquisition();

    private void StartAcquisition() {
        if (_acquisition != null) return;
        _stop.Reset();
        _acquisition = new Thread(Acquire) { IsBackground = true };
        _acquisition.Start();
    }

    private void StopAcquisition() {
        _stop.Set();
        if (_acquisition != Thread.CurrentThread) _acquisition?.Join();
        _acquisition = null;
    }

    // One frame per period; a frame that finds no queued buffer is lost.
    private void Acquire() {
        Stopwatch clock = Stopwatch.StartNew();
        double due = 0;
        while (true) {
            due += 1000.0 / Features["AcquisitionFrameRate"].FloatValue;
            if (_stop.WaitOne(TimeSpan.FromMilliseconds(Math.Max(0, due - clock.Elapsed.TotalMilliseconds)))) return;
            long number = ++_frameCount;
            Frame frame;
            lock (_lock) frame = _capturing && _queued.Count > 0 ? _queued.Dequeue() : null;
            if (frame == null) continue;
            Fill(frame, number);
            OnFrameReceived?.Invoke(frame);
        }
    }

    private void Fill(Frame frame, long number) {
        long width = Features["Width"].IntValue, height = Features["Height"].IntValue;
        if (frame.Buffer.Length < Features["PayloadSize"].IntValue) {
            frame.ReceiveStatus = VmbFrameStatusType.VmbFrameStatusIncomplete;
            return;
        }
        for (long y = 0; y < height; y++) {
            for (long x = 0; x < width; x++) {
                ushort value = (ushort)((x * 16 + y * 8 + number * 64) & 0x3FFF);
                BinaryPrimitives.WriteUInt16LittleEndian(frame.Buffer.AsSpan((int)(y * width + x) * 2), value);
            }
        }
        frame.ReceiveStatus = VmbFrameStatusType.VmbFrameStatusComplete;
    }
}

public class FeatureCollection(Dictionary<string, Feature> features) {
    public Feature this[string name] =>
        features.TryGetValue(name, out Feature f) ? f : throw new ArgumentException("Feature not found: " + name);
}
