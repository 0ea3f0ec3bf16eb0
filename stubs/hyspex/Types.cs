// Stand-in for the value types of the hyperspectral camera maker's .NET SDK: return codes, options,
// the buffers its calls hand out and the image that Camera.getNextImage returns.
namespace hyspex;

// PLUGIN_OK is what cameras return, r_OK what stages return; failures are negative.
public enum ReturnCode {
    PLUGIN_OK = 0, r_OK = 0, NotSupported = -1, InvalidArgument = -2, NotReady = -3, NotInitialized = -4,
    Busy = -5, Timeout = -6, OutOfRange = -7, NotFound = -8
}

// RAW: as read, bad pixels stuck at the maximum; RAW_BP: bad pixels replaced by a neighbour;
// BGSUB_BP: as RAW_BP less the background recorded by preAcquisition.
public enum ImageOptions { RAW, RAW_BP, BGSUB_BP }

public enum AcquisitionStatus { Stopped, Running }

public enum ShutterStatus { Closed, Open }

public enum calib_matrix_e {
    MATRIX_EXTINCTION_FILTER, MATRIX_ABSORBENCE, MATRIX_BELAC_ABSORBENCE, MATRIX_BELAC_ABSORBENCE_MEAN, MATRIX_EXTINCTION,
    MATRIX_EXTINCTION_ABSORPTION, MATRIX_EXTINCTION_NOMAD, MATRIX_EXTINCTION_VECTOR, MATRIX_SAM_BEST_FIT,
    MATRIX_ARTEMID_COMBINED, MATRIX_VRSE
}

public class IntVector : List<int> {
    public IntVector(IEnumerable<int> values) : base(values) { }
}

public class ConstBufferDouble(double[] values) {
    public IReadOnlyList<double> getList() => values;
    public void copyToBytes(byte[] destination) => Buffer.BlockCopy(values, 0, destination, 0, values.Length * sizeof(double));
    public void copyToDestination(double[] destination) => Array.Copy(values, destination, values.Length);
}

public class ConstBufferInt(int[] values) {
    public ulong size => (ulong)values.Length;
    public void copyToDestination(int[] destination) => Array.Copy(values, destination, values.Length);
}

public class CalibrationParameters {
    public double dw, SF, pixelsize_x, pixelsize_y, aperture_size;
    public int bitshift;
}

public class ImageBuffer(byte[] data) {
    public ulong size => (ulong)data.Length;
    public void copyToBytes(byte[] destination) => Buffer.BlockCopy(data, 0, destination, 0, data.Length);
}

public class StageMetadata {
    public bool target_speed_reached;
}

public class FrameStatistics {
    public ulong frame_number;
    public uint behind_frames;
}

public class Image {
    public ImageBuffer buffer = new([]);
    public StageMetadata stage = new();
    public FrameStatistics stat = new();
    public ulong timestamp_host_ns;
}

// One clock for cameras and stages: seconds since the SDK was loaded, and that time in ns since the Unix epoch.
internal static class Clock {
    private static readonly System.Diagnostics.Stopwatch Watch = System.Diagnostics.Stopwatch.StartNew();
    private static readonly long StartUnixNs = (DateTime.UtcNow - DateTime.UnixEpoch).Ticks * 100;
    public static double Now => Watch.Elapsed.TotalSeconds;
    public static ulong UnixNs(double time) => (ulong)(StartUnixNs + (long)(time * 1e9));
}
