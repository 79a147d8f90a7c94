/*
 * Contract for creating a new poller from an interval in milliseconds.
 */
namespace Portable.Common.Background
{
    public interface IBackgroundPollFactory
    {
        IBackgroundPoll GetNewBackgroundPoll(int miliseconds);
    }
}
