/*
 * Keeps the CurrentActivity plugin pointing at the activity most recently created, started or
 * resumed, by registering the application object as its own activity lifecycle listener. OnCreate
 * registers the listener and OnTerminate unregisters it. The paused, stopped, destroyed and
 * save-state callbacks do nothing, so the plugin can still hold an activity after that activity
 * stops.
 */
using Android.App;
using Android.Runtime;
using Plugin.CurrentActivity;
using System;
using static Android.App.Application;

namespace ToyDozerApp.Droid
{
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Constructor taking a native handle and ownership flag, which the Android runtime uses
        /// when it creates the managed application object.
        /// </summary>
        public MainApplication (IntPtr handle, JniHandleOwnership transer)
          :base (handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState) {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity) {
        }

        public void OnActivityPaused(Activity activity) {
        }

        public void OnActivityResumed(Activity activity) {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Android.OS.Bundle outState) {
        }

        public void OnActivityStarted(Activity activity) {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity) {
        }
    }
}
