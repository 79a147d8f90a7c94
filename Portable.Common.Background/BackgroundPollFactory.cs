/*
 * Creates a BackgroundWorkerPoll whose runs are spaced by the given millisecond interval.
 */
namespace Portable.Common.Background
{
    public class BackgroundPollFactory : IBackgroundPollFactory
    {
        public IBackgroundPoll GetNewBackgroundPoll(int miliseconds)
        {
            return new BackgroundWorkerPoll(miliseconds);
        }
    }
}
