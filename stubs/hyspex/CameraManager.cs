// Stand-in for the camera manager of the hyperspectral camera maker's .NET SDK, reading a settings
// folder: each *.set file there is one camera, plain "key = value" lines ('#' starts a comment).
// Required: id, spatial_size, spectral_size, max_pixel_value, wavelength_min, wavelength_max (nm),
// max_framerate, readout_time (µs). Optional: serial, model_id, default_R/G/B (one-based bands, 0 =
// unset), lens = name; working distance; field of view (rad) (one line per lens), spectral_roi and
// spatial_roi (yes/no), ready_after (s of cool-down before init), temperature, temperature_calibration,
// dark_level, bad_pixels (pixel list), matrices (calib_matrix_e list), temperature_compensation =
// slope; offset, scaling_factor, pixel_size_x, pixel_size_y, aperture_size, bitshift, frame_period and
// integration_time (µs).
namespace hyspex;

public class CameraManager : IDisposable {
    private string[] _files = [];
    private readonly List<Camera> _cameras = [];

    public static string getLibraryVersion() => typeof(CameraManager).Assembly.GetName().Version?.ToString();

    public ReturnCode readSettingsFromPath(string path) {
        if (!Directory.Exists(path)) {
            Logger.Error("Settings folder not found: " + path);
            return ReturnCode.NotFound;
        }
        _files = Directory.GetFiles(path, "*.set", new EnumerationOptions { MatchCasing = MatchCasing.CaseInsensitive }).Order().ToArray();
        Logger.Info($"Read settings of {_files.Length} cameras from {path}");
        return ReturnCode.PLUGIN_OK;
    }

    // One camera per settings file; verbose logs each one found.
    public ReturnCode detectCameras(bool verbose) {
        Dispose();
        foreach (string file in _files) {
            Camera camera = new(this, file);
            _cameras.Add(camera);
            if (verbose) Logger.Info($"Detected camera {camera.getId()}, S/N {camera.getSerialNumber()}");
        }
        Logger.Info($"Detected {_cameras.Count} cameras");
        return ReturnCode.PLUGIN_OK;
    }

    public uint getCount() => (uint)_cameras.Count;

    public Camera getCameraByIndex(uint index) => _cameras[(int)index];

    internal double? TriggerSourceStart(Camera triggered) =>
        _cameras.Where(c => c != triggered).Select(c => c.EventOutputStart).FirstOrDefault(s => s != null);

    public void Dispose() {
        foreach (Camera camera in _cameras) camera.Dispose();
        _cameras.Clear();
    }
}
