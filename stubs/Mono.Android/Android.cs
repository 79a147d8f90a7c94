// Stand-in for Android (Mono.Android), which does not run here: the members that the app calls.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Content;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer,
        TransferLocalRef,
    }

    public static class ResourceIdManager
    {
        /// <summary>Resource ids are fixed here, so there is nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Content
{
    public class Context
    {
    }

    public class Intent
    {
        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; private set; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified,
        Landscape,
        Portrait,
        Sensor,
    }
}

namespace Android.Bluetooth
{
    /// <summary>The phone's Bluetooth adapter; it starts switched off.</summary>
    public class BluetoothAdapter
    {
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";

        /// <summary>
        /// This stub always gives an adapter. Android's DefaultAdapter is null on a device without
        /// Bluetooth.
        /// </summary>
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsEnabled { get; private set; }

        /// <summary>
        /// Switches on at once and reports true. Android's Enable only begins switching on, so
        /// there IsEnabled turns true later.
        /// </summary>
        public bool Enable()
        {
            IsEnabled = true;
            return true;
        }

        public bool Disable()
        {
            IsEnabled = false;
            return true;
        }
    }
}

namespace Android.App
{
    using Android.Bluetooth;

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public void StartActivity(Type type)
        {
            StandInSystem.StartActivity(type);
        }

        /// <summary>The system answers the Bluetooth enable request itself: it switches Bluetooth on,
        /// prints its answer and hands the result back to this activity.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            StandInSystem.Post(() =>
            {
                var enableRequest = intent.Action == BluetoothAdapter.ActionRequestEnable;
                // Any other intent comes back Canceled at once with nothing started. Android would
                // instead start the activity that the intent resolves to.
                var result = enableRequest && BluetoothAdapter.DefaultAdapter.Enable()
                    ? Result.Ok
                    : Result.Canceled;
                if (enableRequest)
                    Console.WriteLine("[prompt] Turn on Bluetooth? " + (result == Result.Ok ? "allowed" : "denied"));
                OnActivityResult(requestCode, result, null);
            });
        }

        internal void Create(Bundle bundle) { OnCreate(bundle); }
        internal void Start() { OnStart(); }
        internal void Resume() { OnResume(); }
        internal void Pause() { OnPause(); }
        internal void Stop() { OnStop(); }
        internal void Destroy() { OnDestroy(); }
    }

    public class Application : Context
    {
        private readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        public Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
            StandInSystem.Application = this;
        }

        public virtual void OnTerminate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            _callbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            _callbacks.Remove(callback);
        }

        internal IEnumerable<IActivityLifecycleCallbacks> Callbacks
        {
            get { return _callbacks.ToArray(); }
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }
}
