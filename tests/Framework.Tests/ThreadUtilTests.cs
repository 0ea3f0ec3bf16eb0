using System.Diagnostics;
using Jallavia.Hardware.Device.Util;

namespace Framework.Tests;

public class ThreadUtilTests
{
    [Fact]
    public void AwaitAndReturnPollsUntilTheConditionHolds()
    {
        var polls = 0;

        Assert.True(ThreadUtil.AwaitAndReturn(() => ++polls == 3, new Time.MilliSeconds(1), Time.FiveSeconds));
        Assert.Equal(3, polls);
    }

    [Fact]
    public void AwaitAndReturnGivesFalseAfterTheTimeout()
    {
        var watch = Stopwatch.StartNew();

        Assert.False(ThreadUtil.AwaitAndReturn(() => false, new Time.MilliSeconds(10), new Time.MilliSeconds(100)));
        Assert.InRange(watch.ElapsedMilliseconds, 100, 4000);
    }

    [Fact]
    public void AwaitOrThrowThrowsTheMessageOnTimeout()
    {
        var error = Assert.Throws<TimeoutException>(() =>
            ThreadUtil.AwaitOrThrow(() => false, new Time.MilliSeconds(10), new Time.MilliSeconds(50), "Failed to acquire STOPPED status"));
        Assert.Contains("Failed to acquire STOPPED status", error.Message);

        ThreadUtil.AwaitOrThrow(() => true, new Time.MilliSeconds(10), new Time.MilliSeconds(50), "never thrown");
    }

    [Fact]
    public void AwaitOrThrowOnAnEventWaitsForItToBeSet()
    {
        using var shotDone = new ManualResetEvent(false);
        var error = Assert.Throws<TimeoutException>(() => ThreadUtil.AwaitOrThrow(shotDone, new Time.MilliSeconds(50), "Task timeout"));
        Assert.Contains("Task timeout", error.Message);

        ThreadPool.QueueUserWorkItem(_ => shotDone.Set());
        ThreadUtil.AwaitOrThrow(shotDone, new Time.Seconds(10), "Task timeout");
    }
}
