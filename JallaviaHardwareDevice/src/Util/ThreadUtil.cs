using System.Diagnostics;

namespace Jallavia.Hardware.Device.Util;

public static class ThreadUtil
{
    /// <summary>
    /// Asks the condition every poll interval until it holds (true) or the timeout has passed
    /// (false). The condition is asked once more at the end, so a slow poll does not miss it.
    /// </summary>
    public static bool AwaitAndReturn(Func<bool> condition, Time poll, Time timeout)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (timeout.Span != Timeout.InfiniteTimeSpan && watch.Elapsed >= timeout.Span)
            {
                return condition();
            }

            Thread.Sleep(poll.Span);
        }

        return true;
    }

    /// <summary>As AwaitAndReturn, but a timeout throws TimeoutException with the message.</summary>
    public static void AwaitOrThrow(Func<bool> condition, Time poll, Time timeout, string message)
    {
        if (!AwaitAndReturn(condition, poll, timeout))
        {
            throw new TimeoutException($"{message} (after {timeout})");
        }
    }

    /// <summary>Waits until the event is set; throws TimeoutException with the message if it is not set in time.</summary>
    public static void AwaitOrThrow(WaitHandle waitHandle, Time timeout, string message)
    {
        if (!waitHandle.WaitOne(timeout.Span))
        {
            throw new TimeoutException($"{message} (after {timeout})");
        }
    }

    public static void Sleep(int milliSeconds) => Thread.Sleep(milliSeconds);
}
