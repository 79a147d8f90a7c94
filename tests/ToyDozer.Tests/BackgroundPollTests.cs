using System.Diagnostics;
using System.Threading;
using Portable.Common.Background;
using Xunit;

namespace ToyDozer.Tests
{
    /// <summary>Job 4: a poller runs its method at about its interval until stopped.</summary>
    public class BackgroundPollTests
    {
        [Fact]
        public void PollerRepeatsAtItsIntervalUntilStopPolling()
        {
            var runs = 0;
            var poller = new BackgroundPollFactory().GetNewBackgroundPoll(50);
            poller.PollMethod = () => { Interlocked.Increment(ref runs); return true; };
            poller.StartPolling();
            Thread.Sleep(500);
            var watch = Stopwatch.StartNew();
            poller.StopPolling();
            Assert.True(watch.ElapsedMilliseconds < 500);
            var atStop = runs;
            Assert.InRange(atStop, 4, 12);
            Thread.Sleep(200);
            Assert.Equal(atStop, runs);
        }
    }
}
