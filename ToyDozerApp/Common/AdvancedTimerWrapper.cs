/*
 * Adapts the AdvancedTimer plugin's timer to IAdvancedTimer. Interval, handler and auto-reset flag
 * are passed straight through, so shared code needs no reference to the plugin.
 */
using System;
using Portable.Common.Tools;

namespace ToyDozerApp.Common
{
    /// <summary>
    /// Puts the AdvancedTimer plugin's timer behind IAdvancedTimer.
    /// </summary>
    public class AdvancedTimerWrapper : IAdvancedTimer
    {
        private readonly AdvancedTimer.Forms.Plugin.Abstractions.IAdvancedTimer _timer;

        public AdvancedTimerWrapper(AdvancedTimer.Forms.Plugin.Abstractions.IAdvancedTimer timer)
        {
            _timer = timer;
        }

        public void InitTimer(int interval, EventHandler elapsed, bool autoReset)
        {
            _timer.initTimer(interval, elapsed, autoReset);
        }

        public void StartTimer()
        {
            _timer.startTimer();
        }
    }
}
