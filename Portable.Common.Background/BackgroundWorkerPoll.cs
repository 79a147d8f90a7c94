/*
 * Calls PollMethod over and over on a thread-pool task, aiming to start one run every _sleepMs
 * milliseconds until a stop method is called. StartPolling, StopPolling and StopPollingNoWait
 * share the _keepGoing flag under _threadLock. The volatile _stopped flag records whether the loop
 * has actually exited, so a restart soon after a stop can reuse a loop that is still winding down
 * instead of starting a second one.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Portable.Common.Background
{
    public class BackgroundWorkerPoll : IBackgroundPoll
    {
        public Func<bool> PollMethod { get; set; }

        private bool _keepGoing;

        private volatile bool _stopped = true;

        private readonly object _threadLock = new object();

        private Stopwatch _stopWatch;

        private int _sleepMs;

        public BackgroundWorkerPoll(int sleepMs)
        {
            _sleepMs = sleepMs;
            _stopWatch = new Stopwatch();
        }

        public async void StartPolling()
        {
            lock (_threadLock)
            {
                if (_keepGoing)
                {
                    return; //poll already in progress
                }

                _keepGoing = true;

                // A loop told to stop that has not ended yet simply goes on.
                if (!_stopped)
                {
                    return;
                }

                _stopped = false;
            }

            await Task.Run(() => Poll());
        }

        private async Task Poll()
        {
            while (true)
            {
                lock (_threadLock)
                {
                    if (!_keepGoing)
                    {
                        _stopped = true;
                        return;
                    }
                }

                _stopWatch.Restart();

                // The returned bool is ignored; only StopPolling or StopPollingNoWait ends the
                // loop. A run that throws does not end it either.
                try
                {
                    PollMethod();
                }
                catch (Exception)
                {
                }

                _stopWatch.Stop();

                // The interval counts from the start of one run to the start of the next. With
                // _sleepMs 1000, a 300 ms run waits 700 ms; a 1200 ms run gives -200, so the next
                // run starts at once.
                var sleepAmount = _sleepMs - _stopWatch.ElapsedMilliseconds;

                if (sleepAmount > 0)
                {
                    await Task.Delay((int)sleepAmount);
                }
            }
        }

        public void StopPolling()
        {
            lock(_threadLock)
            {
                _keepGoing = false;
            }           

            // Blocks until the loop reaches its next lock check and sets _stopped, so any run or
            // delay in progress is waited out first.
            while (!_stopped) { }
        }

        public void StopPollingNoWait()
        {
            lock (_threadLock)
            {
                _keepGoing = false;
            }           
        }
    }
}
