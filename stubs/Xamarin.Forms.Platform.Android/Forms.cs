// Stand-in for Xamarin.Forms' Android platform (which does not run here): Forms.Init puts the
// platform services under Device.PlatformServices, on the stand-in system's UI thread.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Android.Content.Context Context { get; private set; }

        public static void Init(Activity activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        private class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                return new ResourceDictionary();
            }
        }

        /// <summary>A 360 x 640 phone screen at one pixel per unit.</summary>
        private class AndroidDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize { get { return new Size(360, 640); } }
            public override Size ScaledScreenSize { get { return PixelScreenSize; } }
            public override double ScalingFactor { get { return 1; } }
        }

        private class AndroidTicker : Ticker
        {
            private Timer _timer;

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => StandInSystem.Post(() => SendSignals()), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired { get { return !StandInSystem.IsUiThread; } }

            /// <summary>
            /// Always Light in this stub; Xamarin.Forms on Android follows the system's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme { get { return OSAppTheme.Light; } }

            public string RuntimePlatform { get { return Device.Android; } }

            public void BeginInvokeOnMainThread(Action action)
            {
                StandInSystem.Post(action);
            }

            public Ticker CreateTicker()
            {
                return new AndroidTicker();
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                return GetMD5Hash(input);
            }

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();
                }
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 12;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name)
            {
                return Color.Default;
            }

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                // Throws in this stub, where Xamarin.Forms on Android downloads the URI.
                throw new NotSupportedException();
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                // Throws in this stub, where Xamarin.Forms on Android returns the app's isolated
                // storage.
                throw new NotSupportedException();
            }

            public void OpenUriAction(Uri uri)
            {
                // Throws in this stub, where Xamarin.Forms on Android opens the URI in another
                // app.
                throw new NotSupportedException();
            }

            /// <summary>Runs the callback on the UI thread after each interval until it returns false.</summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => StandInSystem.Post(() =>
                {
                    if (!callback())
                    {
                        timer.Dispose();
                    }
                }), null, interval, interval);
            }

            public void QuitApplication()
            {
                Environment.Exit(0);
            }

            /// <summary>Text takes 8 x 20 units a character, anything else 48 x 48.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var text = (view as Label)?.Text ?? (view as Button)?.Text;
                var size = text != null ? new Size(8 * text.Length + 16, 20) : new Size(48, 48);
                return new SizeRequest(size);
            }
        }
    }

    /// <summary>Names the renderer of an element type.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        public ExportRendererAttribute(Type handler, Type target)
        {
            Handler = handler;
            Target = target;
        }

        public Type Handler { get; private set; }
        public Type Target { get; private set; }
    }
}
