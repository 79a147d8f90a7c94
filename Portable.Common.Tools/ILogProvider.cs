using Common.Logging;

namespace Portable.Common.Tools
{
    /// <summary>
    /// Hands out the platform's loggers.
    /// </summary>
    public interface ILogProvider
    {
        ILog GetLogger<T>();

        void CloseAndFlush();
    }
}
