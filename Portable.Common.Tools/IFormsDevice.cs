using System;

namespace Portable.Common.Tools
{
    /// <summary>
    /// The UI thread, timers and platform checks of the forms layer.
    /// </summary>
    public interface IFormsDevice
    {
        void StartTimer(TimeSpan interval, Func<bool> callback);

        void FireOnUiThread(Delegate del, object sender, EventArgs e);

        void FireOnUiThreadGeneric(Delegate del, object sender, object e);

        void BeginInvokeOnMainThread(Action action);

        bool IsIOS();

        bool IsAndroid();

        bool IsUWP();
    }
}
