using System;

namespace Portable.Common.Tools
{
    /// <summary>
    /// Raises any event with a sender and an argument; nothing happens when no one listens.
    /// </summary>
    public static class EventsHelper
    {
        public static void Fire(this Delegate handler, object sender, object args)
        {
            if (handler == null)
            {
                return;
            }

            foreach (var listener in handler.GetInvocationList())
            {
                listener.DynamicInvoke(sender, args);
            }
        }
    }
}
