/*
 * Checks the poller made by BackgroundPollFactory, counting runs with Interlocked because the poll
 * method runs off the test thread. Each test starts a poller, lets it run for a set sleep and
 * stops it. It then checks the run count against a range wide enough for timer jitter, and checks
 * that stopping returns promptly and ends the runs.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Portable.Common.Background;
using Xunit;

namespace ToyDozer.Tests
{
    /// <summary>A poller runs its method at about its interval until stopped.</summary>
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
            // Running every 50 ms for 500 ms gives about 10 runs; the range 4 to 12 leaves room
            // for scheduling.
            Assert.InRange(atStop, 4, 12);
            // No run may start after StopPolling has returned.
            Thread.Sleep(200);
            Assert.Equal(atStop, runs);
        }

        [Fact]
        public void PollerGoesOnAfterARunThrowsAndStillStops()
        {
            var runs = 0;
            var poller = new BackgroundPollFactory().GetNewBackgroundPoll(50);
            poller.PollMethod = () => { if (Interlocked.Increment(ref runs) == 1) throw new InvalidOperationException("once"); return true; };
            poller.StartPolling();
            Thread.Sleep(300);
            // Stopping on another task with a 2 s limit turns a hung stop into a failed assert
            // instead of a stuck test.
            Assert.True(Task.Run(poller.StopPolling).Wait(2000));
            // At least two runs show that the loop went on after the first run threw.
            Assert.InRange(runs, 2, 10);
        }

        [Fact]
        public void StartRightAfterStopPollingNoWaitKeepsOneLoop()
        {
            var runs = 0;
            var poller = new BackgroundPollFactory().GetNewBackgroundPoll(100);
            poller.PollMethod = () => { Interlocked.Increment(ref runs); return true; };
            poller.StartPolling();
            // Sleeps for less than the 100 ms interval, so the stop lands while the first loop is
            // waiting.
            Thread.Sleep(50);
            poller.StopPollingNoWait();
            poller.StartPolling(); // the first loop is still in its wait
            Thread.Sleep(1000);
            poller.StopPolling();
            Assert.InRange(runs, 7, 14); // one loop: about 11 runs; two: about 21
        }
    }
}
