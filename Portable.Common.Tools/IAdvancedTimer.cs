using System;

namespace Portable.Common.Tools
{
    /// <summary>
    /// A platform timer that raises its handler on a background thread after each interval.
    /// </summary>
    public interface IAdvancedTimer
    {
        void InitTimer(int interval, EventHandler elapsed, bool autoReset);

        void StartTimer();
    }

    /// <summary>
    /// Each call returns a new timer.
    /// </summary>
    public interface IAdvancedTimerProvider
    {
        IAdvancedTimer GetNewTimer();
    }
}
