using System.Globalization;
using Jallavia.Breeze.Api.Util.Type;

namespace Framework.Tests;

public class RgbBandsTests
{
    [Theory]
    [InlineData(400, 10, 61, "24,15,6")] // visible: the bands nearest 640, 550 and 460 nm
    [InlineData(1000, -10, 61, "36,45,54")] // descending wavelengths
    [InlineData(955.33, 4.87, 168, "126,84,42")] // infrared: spread at 3/4, 1/2, 1/4 of the bands
    [InlineData(500, 10, 41, "30,20,10")] // blue not covered
    public void DefaultBandsFromWavelengths(double first, double step, int count, string expected)
    {
        var wavelengths = string.Join(';', Enumerable.Range(0, count).Select(i => (first + i * step).ToString(CultureInfo.InvariantCulture)));

        var bands = RgbBands.FromDefault(new BandCount(count), BandNames.FromSemiColonSeparatedWavelengthList(wavelengths));

        Assert.Equal(expected, bands.ToCommaSeparatedString());
    }

    [Theory]
    [InlineData("450;abc;600")]
    [InlineData("")]
    [InlineData("450;530;600")] // three names for four bands
    public void WithoutAWavelengthPerBandTheBandsAreSpread(string wavelengths)
    {
        var bands = RgbBands.FromDefault(new BandCount(4), BandNames.FromSemiColonSeparatedWavelengthList(wavelengths));

        Assert.Equal("3,2,1", bands.ToCommaSeparatedString());
    }
}
