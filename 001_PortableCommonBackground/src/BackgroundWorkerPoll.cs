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
            // Checked outside the lock, so two concurrent calls can both start a loop.
            if (_keepGoing)
            {
                return; //poll already in progress
            }

            lock (_threadLock)
            {
                _keepGoing = true;
            }

            await Task.Run(() => Poll());
        }

        private async Task Poll()
        {
            _stopped = false;

            while (_keepGoing)
            {
                _stopWatch.Restart();

                // The returned bool is ignored; only StopPolling or StopPollingNoWait ends the
                // loop.
                PollMethod();

                _stopWatch.Stop();

                // Time spent in PollMethod counts against the interval: with 1000 ms and a 300 ms
                // run, the wait is 700 ms; a run of 1000 ms or more starts the next at once.
                var sleepAmount = _sleepMs - _stopWatch.ElapsedMilliseconds;

                if (sleepAmount > 0)
                {
                    await Task.Delay((int)sleepAmount);
                }
            }

            _stopped = true;
        }

        public void StopPolling()
        {
            lock(_threadLock)
            {
                _keepGoing = false;
            }           

            // Spins until the loop sees the cleared flag, so this can wait up to one interval plus
            // one PollMethod run.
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
