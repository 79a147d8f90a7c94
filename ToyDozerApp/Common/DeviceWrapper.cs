/*
 * Adapts the static Xamarin.Forms Device API to IFormsDevice, so callers can start timers, run
 * actions or raise events on the main thread, and check the running platform.
 */
using Portable.Common.Tools;
using System;
using Xamarin.Forms;

namespace ToyDozerApp.Common
{
    public class DeviceWrapper : IFormsDevice
    {
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Device.StartTimer(interval, callback);
        }

        public void FireOnUiThread(Delegate del, object sender, EventArgs e)
        {
            // Only queues the work, so this returns before EventsHelper.Fire runs, and the
            // handlers then run later on the main thread.
            Device.BeginInvokeOnMainThread(() => EventsHelper.Fire(del, sender, e));
        }

        public void FireOnUiThreadGeneric(Delegate del, object sender, object e)
        {
            Device.BeginInvokeOnMainThread(() => EventsHelper.Fire(del, sender, e));
        }

        public void BeginInvokeOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(() => action());
        }

        public bool IsIOS()
        {
            return Device.OS == TargetPlatform.iOS;
        }

        public bool IsAndroid()
        {
            return Device.OS == TargetPlatform.Android;
        }

        public bool IsUWP()
        {
            return Device.OS == TargetPlatform.Windows;
        }
    }
}
