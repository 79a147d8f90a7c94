/*
 * Supplies the shared timer interface on Android by wrapping a new platform timer implementation
 * for each request.
 */
using AdvancedTimer.Forms.Plugin.Droid;
using Portable.Common.Tools;
using ToyDozerApp.Common;

namespace ToyDozerApp.Droid 
{
    public class AdvancedTimerProvider : IAdvancedTimerProvider
    {
        public IAdvancedTimer GetNewTimer()
        {
            return new AdvancedTimerWrapper(new AdvancedTimerImplementation());
        }
    }
}
