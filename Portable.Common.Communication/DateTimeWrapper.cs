using System;
namespace Portable.Common.Communication
{
    /// <summary>
    /// Used for wrapping DateTime
    /// </summary>
    public class DateTimeWrapper : IDateTimeProvider
    {
        /// <summary>
        /// Exposes the system clock through IDateTimeProvider so tests can substitute fixed times.
        /// </summary>
        public DateTime MinValue { get { return DateTime.MinValue; } }
        public DateTime Now { get { return DateTime.Now; } }
    }
}
