// Stand-in for the Android system (which does not run here): one UI thread with its message
// queue, and the activity manager that creates activities and runs their lifecycle.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.OS;

namespace Android.App
{
    public static class StandInSystem
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static Thread _uiThread;

        public static Application Application { get; internal set; }

        /// <summary>The activity in front.</summary>
        public static Activity CurrentActivity { get; private set; }

        /// <summary>Starts the UI thread, with a synchronization context that posts to it.</summary>
        public static void StartUiThread()
        {
            if (_uiThread != null)
            {
                return;
            }
            _uiThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
                foreach (var action in Queue.GetConsumingEnumerable())
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        // Unlike Android, where an uncaught exception on the main thread ends the
                        // app, this loop logs it and goes on with the next queued action.
                        Console.Error.WriteLine("UI thread: " + e);
                    }
                }
            }) { IsBackground = true, Name = "UI" };
            _uiThread.Start();
        }

        public static bool IsUiThread
        {
            get { return Thread.CurrentThread == _uiThread; }
        }

        public static void Post(Action action)
        {
            Queue.Add(action);
        }

        /// <summary>Runs the function on the UI thread and waits for its result.</summary>
        public static T Invoke<T>(Func<T> function)
        {
            if (IsUiThread)
            {
                return function();
            }
            var done = new ManualResetEventSlim();
            T result = default(T);
            Exception error = null;
            Post(() =>
            {
                try { result = function(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
            {
                throw new TargetInvocationException(error);
            }
            return result;
        }

        /// <summary>Creates the application, calls its OnCreate and starts the MainLauncher activity
        /// of the app's assembly.</summary>
        public static void Boot(Assembly appAssembly)
        {
            StartUiThread();
            var applicationType = appAssembly.GetTypes().Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var launcher = appAssembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Post(() =>
            {
                var application = (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                StartActivity(launcher);
            });
        }

        /// <summary>Queues the start: the new activity is created, started and resumed; the one
        /// before it is paused and stopped, and destroyed when it keeps no history.</summary>
        public static void StartActivity(Type type)
        {
            Post(() =>
            {
                var previous = CurrentActivity;
                if (previous != null)
                {
                    previous.Pause();
                    Each(c => c.OnActivityPaused(previous));
                }
                var activity = (Activity)Activator.CreateInstance(type);
                activity.Create(null);
                // Unlike Android, which calls these lifecycle callbacks from inside the activity's
                // base lifecycle methods, here each callback runs only after the whole step has
                // returned.
                Each(c => c.OnActivityCreated(activity, null));
                activity.Start();
                Each(c => c.OnActivityStarted(activity));
                activity.Resume();
                Each(c => c.OnActivityResumed(activity));
                CurrentActivity = activity;
                if (previous != null)
                {
                    previous.Stop();
                    Each(c => c.OnActivityStopped(previous));
                    if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                    {
                        previous.Destroy();
                        Each(c => c.OnActivityDestroyed(previous));
                    }
                }
            });
        }

        private static void Each(Action<Application.IActivityLifecycleCallbacks> call)
        {
            if (Application != null)
            {
                foreach (var callback in Application.Callbacks)
                {
                    call(callback);
                }
            }
        }

        private class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                StandInSystem.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                Invoke(() => { d(state); return true; });
            }
        }
    }
}
