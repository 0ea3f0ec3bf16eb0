using System.Globalization;

namespace Jallavia.Breeze.Api.Util;

public static class DataFormat
{
    /// <summary>Degrees Celsius with one decimal, e.g. "-12.5 °C".</summary>
    public static string FormatTemperature(float celsius) =>
        celsius.ToString("0.0", CultureInfo.InvariantCulture) + " °C";
}
