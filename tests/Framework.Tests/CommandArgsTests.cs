using Jallavia.Hardware.Device;

namespace Framework.Tests;

public class CommandArgsTests
{
    [Fact]
    public void AbsentKeysGiveTheDefaults()
    {
        // One unrelated argument, so the lookups below miss on a non-empty set.
        var arguments = new CommandArgs("Other=1");

        Assert.False(arguments.Contains("SpatialROIX"));
        Assert.Null(arguments.GetValue("SpatialROIX"));
        Assert.Equal("0", arguments.GetValue("LensId", "0"));
        // Without a default, a missing int gives 0 and a missing bool gives false.
        Assert.Equal(0, arguments.GetValueInt("rgbLocation"));
        Assert.Equal(30, arguments.GetValueInt("lwirMoveBetweenCapture", 30));
        Assert.Equal(-1f, arguments.GetValueFloat("AnalogGain", -1f));
        Assert.False(arguments.GetValueBool("TriggerMode"));
        Assert.Equal(0.5f, arguments.GetValue<float>("TemperatureDiff", 0.5f));
    }

    [Fact]
    public void PresentValuesParseInvariantlyWhateverTheKeysCase()
    {
        // The keys are matched case-insensitively. The value is split at the first '=', so "a=b"
        // survives, and an empty value gives "" where an absent key gives null.
        var arguments = new CommandArgs("temperaturediff=0.25", "FramesToAverage=4", "TriggerMode=true",
            "CameraType=GigE Camera - a=b", "SpatialROIX=");

        Assert.True(arguments.Contains("TemperatureDiff"));
        Assert.Equal(0.25f, arguments.GetValueFloat("TemperatureDiff", 1));
        Assert.Equal(4, arguments.GetValue<int>("FramesToAverage", 1));
        Assert.True(arguments.GetValueBool("TriggerMode", false));
        Assert.Equal("GigE Camera - a=b", arguments.GetValueOrThrowException("CameraType"));
        Assert.Equal("", arguments.GetValue("SpatialROIX"));
    }

    [Fact]
    public void MissingRequiredKeyThrows()
    {
        var error = Assert.Throws<KeyNotFoundException>(() => new CommandArgs().GetValueOrThrowException("CameraType"));
        Assert.Contains("CameraType", error.Message);
    }

    [Theory]
    [InlineData("BufferSize=big")]
    [InlineData("BufferSize=1.5")]
    [InlineData("TriggerDelay=1,5")]
    [InlineData("TriggerMode=On")]
    public void ValueOfTheWrongTypeThrows(string argument)
    {
        var arguments = new CommandArgs(argument);

        // Calls whose key is absent return their default, so only the call for this case's key
        // throws, and the first throw ends the lambda.
        Assert.Throws<FormatException>(() =>
        {
            arguments.GetValueInt("BufferSize", 1024);
            arguments.GetValueFloat("TriggerDelay", 0);
            arguments.GetValueBool("TriggerMode", false);
        });
    }

    [Fact]
    public void ArgumentWithoutKeyIsRefused()
    {
        // Both a missing '=' and an empty key are refused.
        Assert.Throws<ArgumentException>(() => new CommandArgs("CameraType"));
        Assert.Throws<ArgumentException>(() => new CommandArgs("=value"));
    }
}
