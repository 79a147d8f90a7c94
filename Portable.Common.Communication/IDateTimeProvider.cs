using System;
namespace Portable.Common.Communication
{
    /// <summary>
    /// Used for wrapping DateTime.  Useful for unit tests.
    /// </summary>
    public interface IDateTimeProvider
    {
        /// <summary>
        /// Now and MinValue are read through this interface so tests can control the clock.
        /// </summary>
        DateTime Now { get; }
        DateTime MinValue { get; }
    }
}
