/*
 * Starts the Android app. The activity initialises Xamarin.Forms and the dialog library, then
 * builds App from the Android implementations of the Bluetooth utility, adapter, logging and timer
 * providers. Activity results go to the base class first and then to BluetoothUtility's static
 * handler.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using Portable.Common.Communication.Bluetooth;
using ToyDozerApp.Droid.Wrappers;
using Xamarin.Forms;

namespace ToyDozerApp.Droid
{
    /// <summary>
    /// Sets up Xamarin.Forms, the dialogs and the platform services, loads the app, and hands
    /// activity results to BluetoothUtility.
    /// </summary>
    [Activity(Label = "Toy Dozer", ScreenOrientation = ScreenOrientation.Sensor, Theme = "@style/MainTheme")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Forms and the dialog library are initialised before LoadApplication, because App's
            // constructor builds pages and registers UserDialogs.Instance.
            Forms.Init(this, bundle);
            UserDialogs.Init(this);
            LoadApplication(new App(new BluetoothUtility(), new AdapterProvider(), new SeriLogProvider(), new AdvancedTimerProvider()));
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            BluetoothUtility.ActivityResultReceived(requestCode, resultCode);
        }
    }

    /// <summary>
    /// Plugin.BLE's adapter.
    /// </summary>
    public class AdapterProvider : IAdapterProvider
    {
        public IAdapter GetAdapter()
        {
            // Returns the plugin's shared adapter.
            return CrossBluetoothLE.Current.Adapter;
        }
    }
}
