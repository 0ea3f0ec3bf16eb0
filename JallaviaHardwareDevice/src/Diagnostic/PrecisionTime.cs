namespace Jallavia.Hardware.Device.Diagnostic;

public static class PrecisionTime
{
    /// <summary>Now, as DateTime ticks (100 ns since 0001-01-01) in UTC: the time stamp of every frame.</summary>
    public static long UtcTicks => DateTime.UtcNow.Ticks;
}
