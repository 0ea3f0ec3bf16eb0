using System.Globalization;

namespace Jallavia.Breeze.Api.Util.Type;

/// <summary>The number of bands of a spectral frame.</summary>
public record BandCount(int Count);

/// <summary>The bands' centre wavelengths in nm, in band order.</summary>
public class BandNames
{
    private BandNames(double[] wavelengths)
    {
        Wavelengths = wavelengths;
    }

    public IReadOnlyList<double> Wavelengths { get; }

    /// <summary>"450;530.5;600" gives three bands; null when the list is empty or an item is not a number.</summary>
    public static BandNames? FromSemiColonSeparatedWavelengthList(string? wavelengths)
    {
        if (string.IsNullOrWhiteSpace(wavelengths))
        {
            return null;
        }

        var values = new List<double>();
        foreach (var item in wavelengths.Split(';'))
        {
            if (!double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
            {
                return null;
            }

            values.Add(value);
        }

        return new BandNames(values.ToArray());
    }
}

/// <summary>The band indexes (zero-based) shown as red, green and blue.</summary>
public record RgbBands(int Red, int Green, int Blue)
{
    public const double RedNm = 640;
    public const double GreenNm = 550;
    public const double BlueNm = 460;

    /// <summary>
    /// When the bands span the visible colours (460 to 640 nm), each colour gets the band nearest
    /// to its wavelength. Otherwise (an infrared camera, or no usable wavelengths for every band)
    /// the colours are spread over the bands as a false-colour view: red at three quarters, green
    /// at half and blue at a quarter of the band count.
    /// </summary>
    public static RgbBands FromDefault(BandCount bandCount, BandNames? bandNames)
    {
        var wavelengths = bandNames?.Wavelengths;
        if (wavelengths != null && wavelengths.Count == bandCount.Count && wavelengths.Count > 0
            && wavelengths.Min() <= BlueNm && wavelengths.Max() >= RedNm)
        {
            return new RgbBands(Nearest(wavelengths, RedNm), Nearest(wavelengths, GreenNm), Nearest(wavelengths, BlueNm));
        }

        var count = bandCount.Count;
        return new RgbBands(count * 3 / 4, count / 2, count / 4);
    }

    private static int Nearest(IReadOnlyList<double> wavelengths, double nm)
    {
        var nearest = 0;
        for (var i = 1; i < wavelengths.Count; i++)
        {
            if (Math.Abs(wavelengths[i] - nm) < Math.Abs(wavelengths[nearest] - nm))
            {
                nearest = i;
            }
        }

        return nearest;
    }

    /// <summary>"R,G,B", e.g. "30,20,10".</summary>
    public string ToCommaSeparatedString() => $"{Red},{Green},{Blue}";
}
