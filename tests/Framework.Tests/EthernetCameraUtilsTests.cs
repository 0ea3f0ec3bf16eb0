using Jallavia.Hardware.Device.Diagnostic;

namespace Framework.Tests;

public class EthernetCameraUtilsTests
{
    [Theory]
    [InlineData("lo", false)]
    [InlineData("no-such-adapter", true)]
    public void CameraInterfaceWithoutLocalAdapterIsWarnedAbout(string interfaceId, bool warned)
    {
        var warnings = EthernetCameraUtils.GetEthernetWarnings(interfaceId, EthernetCameraUtils.Driver.Vimba);

        Assert.Equal(warned, warnings.Any(w => w.StartsWith("Network adapter=")));
    }

    [Theory]
    [InlineData(0x7F000001L, false)] // 127.0.0.1, on the loopback subnet
    [InlineData(0x00000001L, true)] // 0.0.0.1, in "this network", where no adapter has an address
    public void CameraAddressOffEveryLocalSubnetIsWarnedAbout(long ip, bool warned)
    {
        var warnings = EthernetCameraUtils.GetEthernetWarnings(ip).ToList();

        Assert.Equal(warned, warnings.Any(w => w.StartsWith("Network adapter=")));
        // Every warning is one "key=value" pair with no ';', and its key holds no '='.
        Assert.All(warnings, w => Assert.Matches("^[^=;]+=[^;]+$", w));
    }
}
