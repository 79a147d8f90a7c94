// Stand-in for the AdvancedTimer plugin (not served by any registry here): its abstraction and
// its Droid implementation, a repeating timer on a background thread.
using System;
using System.Timers;

namespace AdvancedTimer.Forms.Plugin.Abstractions
{
    public interface IAdvancedTimer
    {
        void initTimer(int interval, EventHandler e, bool autoReset);
        void startTimer();
    }
}

namespace AdvancedTimer.Forms.Plugin.Droid
{
    using AdvancedTimer.Forms.Plugin.Abstractions;

    public class AdvancedTimerImplementation : IAdvancedTimer
    {
        private Timer _timer;

        public void initTimer(int interval, EventHandler e, bool autoReset)
        {
            _timer = new Timer(interval) { AutoReset = autoReset };
            _timer.Elapsed += (sender, args) => e(this, EventArgs.Empty);
        }

        public void startTimer()
        {
            _timer.Start();
        }
    }
}
