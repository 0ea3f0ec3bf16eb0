// Stand-in for a camera of the hyperspectral camera maker's .NET SDK, reading one "key = value" .set
// file (see CameraManager). Acquisition delivers bands × pixels 16-bit frames (band-major) in real
// time, one per frame period × frames to average, filled with a pattern from band, pixel and frame
// number over the dark level (dark only while the shutter is closed). With the external trigger on,
// frames come only while another camera of the same manager acquires with its event output enabled.
// Calibration data (wavelengths, QE, RE and the extra matrices, temperature compensation) is computed
// from the file's values.
using System.Buffers.Binary;
using System.Globalization;

namespace hyspex;

public class Camera : IDisposable {
    private record Lens(string Name, double? WorkingDistance, double? FieldOfView);

    private readonly CameraManager _manager;
    private readonly Dictionary<string, List<string>> _keys = new(StringComparer.OrdinalIgnoreCase);
    private readonly Lock _lock = new();
    private readonly string _id;
    private readonly uint _serial, _spatialFull, _spectralFull, _maxPixel, _readout, _dark;
    private readonly uint[] _defaultRgb;
    private readonly int _modelId;
    private readonly double _wlMin, _wlMax, _maxFrameRate, _temperature, _temperatureCalibration, _readyAt;
    private readonly Lens[] _lenses;
    private readonly int[] _badPixels;
    private readonly HashSet<calib_matrix_e> _matrices;
    private readonly double[] _temperatureCompensation;
    private bool _initialized, _acquisitionReady, _running, _eventOutput, _externalTrigger, _preAcquired;
    private uint _integrationTime, _framePeriod, _lens, _spatialStart, _spatialCount, _bufferSize = 1;
    private ushort _averageFrames = 1;
    private IntVector _spectralRoi;
    private int[] _bands;
    private ShutterStatus _shutter = ShutterStatus.Closed;
    private Stage _metadataStage;
    private double _start, _background;
    private ulong _next;

    internal Camera(CameraManager manager, string file) {
        _manager = manager;
        foreach (string line in File.ReadAllLines(file)) {
            string[] kv = line.Split('#')[0].Split('=', 2);
            if (kv.Length != 2) continue;
            if (!_keys.TryGetValue(kv[0].Trim(), out List<string> values)) _keys[kv[0].Trim()] = values = [];
            values.Add(kv[1].Trim());
        }
        string Required(string key) => _keys.TryGetValue(key, out List<string> v) ? v[0]
            : throw new InvalidDataException($"{file}: missing '{key} = ...'");
        _id = Required("id");
        _spatialFull = uint.Parse(Required("spatial_size"));
        _spectralFull = uint.Parse(Required("spectral_size"));
        _maxPixel = uint.Parse(Required("max_pixel_value"));
        _wlMin = Number(Required("wavelength_min"));
        _wlMax = Number(Required("wavelength_max"));
        _maxFrameRate = Number(Required("max_framerate"));
        _readout = uint.Parse(Required("readout_time"));
        _serial = uint.Parse(Text("serial", "0"));
        _modelId = int.Parse(Text("model_id", "0"));
        _defaultRgb = new[] { "default_R", "default_G", "default_B" }.Select(k => uint.Parse(Text(k, "0"))).ToArray();
        _temperature = Number(Text("temperature", "20"));
        _temperatureCalibration = Number(Text("temperature_calibration", Text("temperature", "20")));
        _readyAt = Clock.Now + Number(Text("ready_after", "0"));
        _dark = uint.Parse(Text("dark_level", "0"));
        _lenses = _keys.GetValueOrDefault("lens", []).Select(l => l.Split(';').Select(p => p.Trim()).ToArray())
            .Select(p => new Lens(p[0], p.Length > 1 ? Number(p[1]) : null, p.Length > 2 ? Number(p[2]) : null)).ToArray();
        _badPixels = List("bad_pixels").Select(int.Parse).ToArray();
        _matrices = List("matrices").Select(Enum.Parse<calib_matrix_e>).ToHashSet();
        _temperatureCompensation = List("temperature_compensation", ';').Select(Number).ToArray();
        _framePeriod = uint.Parse(Text("frame_period", ((uint)Math.Ceiling(1e6 / _maxFrameRate)).ToString()));
        _integrationTime = uint.Parse(Text("integration_time", (_framePeriod - _readout).ToString()));
        _spatialCount = _spatialFull;
        _spectralRoi = new IntVector([0, (int)_spectralFull - 1]);
        _bands = Enumerable.Range(0, (int)_spectralFull).ToArray();
    }

    private static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);
    private string Text(string key, string def) => _keys.TryGetValue(key, out List<string> v) ? v[0] : def;
    private bool Flag(string key) => Text(key, "no").Equals("yes", StringComparison.OrdinalIgnoreCase);
    private string[] List(string key, char separator = ',') =>
        Text(key, "").Split(separator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

    private ReturnCode Refuse(ReturnCode code, string message) {
        Logger.Error($"{message} (camera {_id}, S/N {_serial})");
        return code;
    }

    // Settings may not change while the camera acquires.
    private ReturnCode Change(string what, Action change, Func<string> refusal = null) {
        lock (_lock) {
            if (_running) return Refuse(ReturnCode.Busy, $"Cannot set {what} while acquiring");
            string reason = refusal?.Invoke();
            if (reason != null) return Refuse(ReturnCode.InvalidArgument, reason);
            change();
        }
        return ReturnCode.PLUGIN_OK;
    }

    public string getId() => _id;
    public uint getSerialNumber() => _serial;
    public int getModelId() => _modelId;
    public uint getMaxPixelValue() => _maxPixel;
    public uint getSpatialSize() => _spatialCount;
    public uint getSpectralSize() => (uint)_bands.Length;
    public uint getResampledSpatialSize() => _spatialCount;
    public uint getResampledSpectralSize() => (uint)_bands.Length;

    public uint getIntegrationTime() => _integrationTime;

    public ReturnCode setIntegrationTime(uint microseconds) => Change("integration time", () => _integrationTime = microseconds,
        () => microseconds == 0 || microseconds + _readout > _framePeriod
            ? $"Integration time {microseconds} us plus readout {_readout} us does not fit the frame period {_framePeriod} us" : null);

    public uint getFramePeriod() => _framePeriod;

    public ReturnCode setFramePeriod(uint microseconds) => Change("frame period", () => _framePeriod = microseconds,
        () => microseconds < (uint)(1e6 / _maxFrameRate)
            ? $"Frame period {microseconds} us is below the minimum {(uint)(1e6 / _maxFrameRate)} us" : null);

    public ushort getAverageFrames() => _averageFrames;

    public ReturnCode setAverageFrames(ushort frames) => Change("frames to average", () => _averageFrames = frames,
        () => frames == 0 ? "Frames to average must be at least 1" : null);

    public ReturnCode getParameter(string name, ref double value) {
        switch (name) {
            case "max_framerate": value = _maxFrameRate; break;
            case "Temperature_Calibration": value = _temperatureCalibration; break;
            default: return ReturnCode.NotSupported;
        }
        return ReturnCode.PLUGIN_OK;
    }

    public ReturnCode getParameter(string name, ref uint value) {
        switch (name) {
            case "readout_time": value = _readout; break;
            case "default_R": value = _defaultRgb[0]; break;
            case "default_G": value = _defaultRgb[1]; break;
            case "default_B": value = _defaultRgb[2]; break;
            default: return ReturnCode.NotSupported;
        }
        return ReturnCode.PLUGIN_OK;
    }

    // Warmer by one degree per second of cool-down left.
    public ReturnCode getSensorTemperature(ref double temperature) {
        temperature = _temperature + Math.Max(0, _readyAt - Clock.Now);
        return ReturnCode.PLUGIN_OK;
    }

    public bool readyForInit() => Clock.Now >= _readyAt;

    public ReturnCode init(uint bufferSize, uint preProcessingBufferSize) {
        if (!readyForInit()) return Refuse(ReturnCode.NotReady, "Camera is not ready for init");
        _bufferSize = Math.Max(1, bufferSize);
        _initialized = true;
        return ReturnCode.PLUGIN_OK;
    }

    public ReturnCode initAcquisition() {
        if (!_initialized) return Refuse(ReturnCode.NotInitialized, "initAcquisition before init");
        _acquisitionReady = true;
        return ReturnCode.PLUGIN_OK;
    }

    public uint getLensCount() => (uint)_lenses.Length;
    public string getLensNameFromId(uint id) => id < _lenses.Length ? _lenses[id].Name : "";
    public string getLensName() => getLensNameFromId(_lens);
    public uint getLensId() => _lens;

    public ReturnCode useLensId(uint id) => Change("lens", () => _lens = id,
        () => id >= _lenses.Length ? $"Lens id {id} is not one of the {_lenses.Length} lenses" : null);

    // A lens line without a working distance or field of view has none to give.
    public ReturnCode getLensWorkingDistance(ref double distance) => LensValue(ref distance, _lenses.ElementAtOrDefault((int)_lens)?.WorkingDistance);
    public ReturnCode getLensFieldOfView(ref double fieldOfView) => LensValue(ref fieldOfView, _lenses.ElementAtOrDefault((int)_lens)?.FieldOfView);

    private static ReturnCode LensValue(ref double target, double? value) {
        if (value == null) return ReturnCode.NotSupported;
        target = value.Value;
        return ReturnCode.PLUGIN_OK;
    }

    public bool getUseExternalTrigger() => _externalTrigger;

    public ReturnCode setUseExternalTrigger(bool external) => Change("trigger", () => _externalTrigger = external);

    public ShutterStatus getShutterStatus() => _shutter;

    public ReturnCode openShutter() {
        _shutter = ShutterStatus.Open;
        return ReturnCode.PLUGIN_OK;
    }

    public ReturnCode closeShutter() {
        _shutter = ShutterStatus.Closed;
        return ReturnCode.PLUGIN_OK;
    }

    public bool getSpectralROISupport() => Flag("spectral_roi");

    public IntVector getSpectralROI() => new(_spectralRoi);

    // Pairs of first and last band (inclusive), e.g. [10, 20] or [0, 9, 50, 59].
    public ReturnCode setSpectralROI(IntVector roi) {
        if (!getSpectralROISupport()) return Refuse(ReturnCode.NotSupported, "Spectral ROI is not supported");
        return Change("spectral ROI", () => {
            _spectralRoi = new IntVector(roi);
            _bands = roi.Chunk(2).SelectMany(p => Enumerable.Range(p[0], p[1] - p[0] + 1)).ToArray();
        }, () => roi.Count == 0 || roi.Count % 2 != 0 || roi.Chunk(2).Any(p => p[0] < 0 || p[0] > p[1] || p[1] >= _spectralFull)
            ? $"Spectral ROI '{string.Join(";", roi)}' is not pairs of first and last band within 0..{_spectralFull - 1}" : null);
    }

    public ReturnCode getSpatialROI(ref uint startPixel, ref uint pixelCount) {
        if (!Flag("spatial_roi")) return ReturnCode.NotSupported;
        (startPixel, pixelCount) = (_spatialStart, _spatialCount);
        return ReturnCode.PLUGIN_OK;
    }

    public ReturnCode setSpatialROI(uint startPixel, uint pixelCount) {
        if (!Flag("spatial_roi")) return Refuse(ReturnCode.NotSupported, "Spatial ROI is not supported");
        return Change("spatial ROI", () => (_spatialStart, _spatialCount) = (startPixel, pixelCount),
            () => pixelCount == 0 || startPixel + pixelCount > _spatialFull
                ? $"Spatial ROI {startPixel};{pixelCount} does not fit {_spatialFull} pixels" : null);
    }

    // Wavelengths (nm) spread evenly from wavelength_min to wavelength_max over the sensor's bands.
    private double Wavelength(int band) => _spectralFull < 2 ? _wlMin : _wlMin + (_wlMax - _wlMin) * band / (_spectralFull - 1);

    private double QuantumEfficiency(int band) {
        double half = (_wlMax - _wlMin) / 2, x = (Wavelength(band) - _wlMin - half) / half;
        return 0.3 + 0.6 * Math.Exp(-x * x);
    }

    // Radiometric response per band and pixel: scaling factor over QE, with the edges' vignetting undone.
    private double Response(int band, int pixel) {
        double x = _spatialFull < 2 ? 0 : 2.0 * pixel / (_spatialFull - 1) - 1;
        return Number(Text("scaling_factor", "1")) / (QuantumEfficiency(band) * _maxPixel) * (1 + 0.25 * x * x);
    }

    private ConstBufferDouble PerBand(Func<int, double> value) => new(_bands.Select(value).ToArray());

    private ConstBufferDouble PerBandAndPixel(Func<int, int, double> value) =>
        new(_bands.SelectMany(b => Enumerable.Range((int)_spatialStart, (int)_spatialCount).Select(p => value(b, p))).ToArray());

    public ConstBufferDouble getSpectralCalibrationMatrix() => PerBand(Wavelength);
    public ConstBufferDouble getSpectralCalibrationPerBand() => PerBand(Wavelength);
    public ConstBufferDouble getFullSpectralCalibrationMatrix() => new(Enumerable.Range(0, (int)_spectralFull).Select(Wavelength).ToArray());
    public ConstBufferDouble getQEMatrix() => PerBand(QuantumEfficiency);
    public ConstBufferDouble getREMatrix() => PerBandAndPixel(Response);

    public bool getCalibrationMatrixAvailable(calib_matrix_e matrix) => _matrices.Contains(matrix);

    public ConstBufferDouble getCalibrationMatrix(calib_matrix_e matrix) => !_matrices.Contains(matrix) ? null
        : PerBandAndPixel((b, p) => Response(b, p) * Wavelength(b) / _wlMax / ((int)matrix + 1));

    // temperature_compensation = slope; offset: per band the slope scaled by wavelength / wavelength_max, then the offset.
    public ConstBufferDouble getTemperatureCompensationModel() => _temperatureCompensation.Length < 2 ? new([])
        : new(_bands.Select(b => _temperatureCompensation[0] * Wavelength(b) / _wlMax)
            .Concat(_bands.Select(_ => _temperatureCompensation[1])).ToArray());

    public ConstBufferInt getBadPixels() => new(_badPixels);

    public CalibrationParameters getCalibrationParameters() => new() {
        dw = _spectralFull < 2 ? 0 : (_wlMax - _wlMin) / (_spectralFull - 1), SF = Number(Text("scaling_factor", "1")),
        pixelsize_x = Number(Text("pixel_size_x", "0")), pixelsize_y = Number(Text("pixel_size_y", "0")),
        aperture_size = Number(Text("aperture_size", "0")), bitshift = int.Parse(Text("bitshift", "0"))
    };

    public ReturnCode setIncludeStageMetadata(Stage stage) {
        _metadataStage = stage;
        return ReturnCode.PLUGIN_OK;
    }

    // Records the background (the dark level, shutter closed) that BGSUB_BP subtracts.
    public ReturnCode preAcquisition() {
        if (!_acquisitionReady) return Refuse(ReturnCode.NotInitialized, "preAcquisition before initAcquisition");
        _background = _dark;
        _preAcquired = true;
        return ReturnCode.PLUGIN_OK;
    }

    public ReturnCode waitForPreAcquisitionComplete() => _preAcquired ? ReturnCode.PLUGIN_OK : ReturnCode.NotReady;

    public ReturnCode setEventOutputEnabled(bool enabled) {
        _eventOutput = enabled;
        return ReturnCode.PLUGIN_OK;
    }

    internal double? EventOutputStart => _running && _eventOutput ? _start : null;

    // Waits until frames can come: at once on the internal trigger, else until a trigger source acquires.
    public ReturnCode startAcquisition(uint timeoutMs) {
        ReturnCode rc = startAcquisitionNoWait();
        if (rc != ReturnCode.PLUGIN_OK) return rc;
        double deadline = Clock.Now + timeoutMs / 1000.0;
        while (FrameClockStart() == null) {
            if (Clock.Now >= deadline) {
                stopAcquisition();
                return Refuse(ReturnCode.Timeout, $"No trigger within {timeoutMs} ms");
            }
            Thread.Sleep(10);
        }
        return ReturnCode.PLUGIN_OK;
    }

    public ReturnCode startAcquisitionNoWait() {
        lock (_lock) {
            if (!_acquisitionReady) return Refuse(ReturnCode.NotInitialized, "Acquisition started before initAcquisition");
            if (_running) return Refuse(ReturnCode.Busy, "Acquisition is already running");
            _running = true;
            _start = Clock.Now;
            _next = 1;
        }
        return ReturnCode.PLUGIN_OK;
    }

    public ReturnCode stopAcquisition() {
        lock (_lock) _running = false;
        return ReturnCode.PLUGIN_OK;
    }

    public AcquisitionStatus getAcquisitionStatus() => _running ? AcquisitionStatus.Running : AcquisitionStatus.Stopped;

    public ReturnCode releaseImage() => ReturnCode.PLUGIN_OK;

    private double? FrameClockStart() {
        if (!_externalTrigger) return _start;
        double? source = _manager.TriggerSourceStart(this);
        return source == null ? null : Math.Max(source.Value, _start);
    }

    // Frame k of an acquisition is due k frame intervals after its clock starts; frames not fetched
    // pile up to the buffer size given to init, older ones are lost. An empty image after the timeout.
    public Image getNextImage(ImageOptions option, uint timeoutMs) {
        double deadline = Clock.Now + timeoutMs / 1000.0;
        while (true) {
            double wait;
            lock (_lock) {
                if (!_running) return new Image();
                double? origin = FrameClockStart();
                double interval = _framePeriod * (double)_averageFrames / 1e6, now = Clock.Now;
                if (origin != null) {
                    ulong dueCount = (ulong)Math.Max(0, Math.Floor((now - origin.Value) / interval));
                    if (dueCount >= _next) {
                        if (dueCount - _next >= _bufferSize) _next = dueCount - _bufferSize + 1;
                        double due = origin.Value + _next * interval;
                        Image image = new() {
                            buffer = new ImageBuffer(Frame(option, _next)), timestamp_host_ns = Clock.UnixNs(due),
                            stage = new StageMetadata { target_speed_reached = _metadataStage?.SpeedReached(due) ?? false },
                            stat = new FrameStatistics { frame_number = _next, behind_frames = (uint)(dueCount - _next) }
                        };
                        _next++;
                        return image;
                    }
                    wait = origin.Value + _next * interval - now;
                } else {
                    wait = 0.01;
                }
                if (now >= deadline) return new Image();
                wait = Math.Min(wait, deadline - now);
            }
            Thread.Sleep(TimeSpan.FromSeconds(Math.Max(0.001, wait)));
        }
    }

    private byte[] Frame(ImageOptions option, ulong number) {
        byte[] data = new byte[_bands.Length * _spatialCount * 2];
        uint span = _maxPixel - _dark + 1;
        double Value(int band, int pixel) {
            if (_shutter != ShutterStatus.Open) return _dark;
            ulong sum = 0;
            for (ulong j = 0; j < _averageFrames; j++) {
                sum += ((ulong)(band * 7 + pixel * 3) + ((number - 1) * _averageFrames + j) * 11) % span;
            }
            return _dark + (double)sum / _averageFrames;
        }
        for (int b = 0; b < _bands.Length; b++) {
            for (int i = 0; i < _spatialCount; i++) {
                int p = (int)_spatialStart + i;
                double value = !_badPixels.Contains(p) ? Value(_bands[b], p)
                    : option == ImageOptions.RAW ? _maxPixel : Value(_bands[b], p > 0 ? p - 1 : p + 1);
                if (option == ImageOptions.BGSUB_BP) value = Math.Max(0, value - _background);
                BinaryPrimitives.WriteUInt16LittleEndian(data.AsSpan((int)(b * _spatialCount + i) * 2), (ushort)value);
            }
        }
        return data;
    }

    public void Dispose() {
        stopAcquisition();
        GC.SuppressFinalize(this);
    }
}
