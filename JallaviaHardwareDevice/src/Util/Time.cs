namespace Jallavia.Hardware.Device.Util;

/// <summary>
/// A span of time given in the unit its subclass names, e.g. <c>new Time.Seconds(10)</c>.
/// </summary>
public class Time
{
    protected Time(TimeSpan span)
    {
        Span = span;
    }

    public TimeSpan Span { get; }

    public static Time Forever => new(Timeout.InfiniteTimeSpan);

    public static Time FiveSeconds => new Seconds(5);

    public class MilliSeconds(double milliSeconds) : Time(TimeSpan.FromMilliseconds(milliSeconds));

    public class Seconds(double seconds) : Time(TimeSpan.FromSeconds(seconds));

    public class Minutes(double minutes) : Time(TimeSpan.FromMinutes(minutes));

    public override string ToString() => Span == Timeout.InfiniteTimeSpan ? "forever" : Span.ToString();
}
