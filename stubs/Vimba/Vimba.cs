// Stand-in for the camera maker's .NET SDK and its GigE cameras, reading the folder named by the
// environment variable VIMBA_STANDIN_DIR: each <CameraId>.txt there is one camera. "Key: value" lines
// whose key names an integer or float feature (e.g. "Width: 320") give that feature's start value;
// "Interface: <adapter>" names the network adapter the camera is reached through (default "lo").
namespace AVT.VmbAPINET;

public enum VmbAccessModeType { VmbAccessModeNone, VmbAccessModeFull, VmbAccessModeRead }

public struct VersionInfo {
    public uint major, minor, patch;
}

public class Vimba {
    private bool _started;
    private readonly List<Camera> _opened = [];

    public VersionInfo Version {
        get {
            Version v = typeof(Vimba).Assembly.GetName().Version;
            return new VersionInfo { major = (uint)v.Major, minor = (uint)v.Minor, patch = (uint)v.Build };
        }
    }

    public void Startup() => _started = true;

    // Closes every camera this instance opened.
    public void Shutdown() {
        _opened.ForEach(c => c.Close());
        _opened.Clear();
        _started = false;
    }

    public CameraCollection Cameras => new(CameraFiles().Select(f => new Camera(f)).ToList());

    public Camera OpenCameraByID(string id, VmbAccessModeType mode) {
        string file = CameraFiles().FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == id)
                      ?? throw new ArgumentException("Camera not found: " + id);
        Camera camera = new(file);
        camera.Open(mode);
        _opened.Add(camera);
        return camera;
    }

    private IEnumerable<string> CameraFiles() {
        if (!_started) throw new InvalidOperationException("Startup was not called");
        string dir = Environment.GetEnvironmentVariable("VIMBA_STANDIN_DIR");
        return dir == null || !Directory.Exists(dir) ? [] : Directory.GetFiles(dir, "*.txt").Order();
    }
}

public class CameraCollection(List<Camera> cameras) : System.Collections.IEnumerable {
    public int Count => cameras.Count;
    public System.Collections.IEnumerator GetEnumerator() => cameras.GetEnumerator();
}
