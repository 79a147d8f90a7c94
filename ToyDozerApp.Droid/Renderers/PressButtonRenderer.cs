using Xamarin.Forms.Platform.Android;
using ToyDozerApp.Controls;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

[assembly: ExportRenderer(typeof(PressButton), typeof(ToyDozerApp.Droid.Renderers.PressButtonRenderer))]

namespace ToyDozerApp.Droid.Renderers
{
    public class PressButtonRenderer : ButtonRenderer
    {
        /// <summary>
        /// Reports presses from the intercept pass, so Down and Up are seen even when a child would
        /// consume them. A cancelled gesture counts as a release.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            var button = (PressButton)Element;
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    button.OnPressed();
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    button.OnReleased();
                    break;
            }
            
            // Passes the event to OnTouchEvent rather than OnInterceptTouchEvent; its return value
            // becomes the intercept result.
            return base.OnTouchEvent(e);
        }
    }
}
