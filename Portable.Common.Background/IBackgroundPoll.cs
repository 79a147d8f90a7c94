/*
 * Contract for repeated background calls to PollMethod, stoppable with or without waiting.
 */
using System;

namespace Portable.Common.Background
{
    public interface IBackgroundPoll
    {
        Func<bool> PollMethod { get; set; }

        void StartPolling();

        void StopPolling();

        void StopPollingNoWait();
    }
}
