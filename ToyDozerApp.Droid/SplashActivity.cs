/*
 * Launcher activity that shows the splash theme and then opens MainActivity. Because of NoHistory
 * it is left off the back stack, so Back does not return to it.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;


namespace ToyDozerApp.Droid
{
    [Activity(Label = "Toy Dozer", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Sensor, Theme = "@style/Theme.Splash")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // Start the main Activity
            StartActivity(typeof(MainActivity));
        }
    }
}
