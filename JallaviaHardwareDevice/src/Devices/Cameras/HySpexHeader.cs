namespace Jallavia.Hardware.Device.Devices.Cameras;

/// <summary>
/// The binary header of a HySpex camera's image file: settings, calibration values and matrices.
/// The fields are filled in place by the camera SDK (several passed by ref), so they are fields.
/// The arrays are sized from the constructor: spectralCalib per band, RE, QE and the extension
/// matrices per band and pixel.
/// </summary>
public class HySpexHeader
{
    /// <summary>Slots of availableMatrices: 0–5 the original matrices, 6–19 extensions (GetMatrix).</summary>
    public const int MatrixSlots = 20;

    private const int FirstExtensionMatrix = 6;

    private readonly double[]?[] _extensionMatrices = new double[MatrixSlots][];

    public HySpexHeader(long spectralSize, long spatialSize, int numberOfFrames)
    {
        this.spectralSize = spectralSize;
        this.spatialSize = spatialSize;
        this.numberOfFrames = numberOfFrames;
        spectralCalib = new double[spectralSize];
        RE = new double[spectralSize * spatialSize];
        QE = new double[spectralSize * spatialSize];
    }

    public long spectralSize;
    public long spatialSize;
    public int numberOfFrames;
    public int numberOfBackground;

    public uint serialNumber;
    public string ID = "";
    public int dw;
    public double SF;
    public double scalingFactor;
    public uint integrationtime;
    public uint frameperiod;
    public double pixelSizeX;
    public double pixelSizeY;
    public double apertureSize;
    public double bitshift;
    public int imageFormat;
    public int shutter;
    public double temperature_start;
    public double temperature_calibration;
    public uint defaultR;
    public uint defaultG;
    public uint defaultB;
    public int calibAvailable;

    public int nobp;
    public int[] badPixels = [];

    public double[] spectralCalib;
    public double[] RE;
    public double[] QE;

    public int extensionVersion;
    public byte[] availableMatrices = new byte[MatrixSlots];
    public long resampled_spatial_size;
    public long resampled_spectral_size;

    /// <summary>
    /// The array of extension matrix slot 6–19 (bands × pixels doubles, made on first use); null
    /// for any other slot.
    /// </summary>
    public double[]? GetMatrix(int index)
    {
        if (index < FirstExtensionMatrix || index >= MatrixSlots)
        {
            return null;
        }

        return _extensionMatrices[index] ??= new double[spectralSize * spatialSize];
    }
}
