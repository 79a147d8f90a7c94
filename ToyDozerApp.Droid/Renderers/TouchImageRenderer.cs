/*
 * Forwards touches on a TouchImage to its OnPressed and OnReleased, passing the coordinates of the
 * pointer behind each event. OnElementChanged caches the element and moves the Touch subscription
 * to the new element. Only Down and Up are forwarded, so Move and Cancel events reach the element
 * as nothing.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ToyDozerApp.Controls;
using System;
using Android.Views;

[assembly: ExportRenderer(typeof(TouchImage), typeof(ToyDozerApp.Droid.Renderers.TouchImageRenderer))]

namespace ToyDozerApp.Droid.Renderers
{
    public class TouchImageRenderer : ImageRenderer
    {
        private TouchImage _image;
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Image> e)
        {
            base.OnElementChanged(e);
            // When the element is cleared, the cast yields null, which makes Control_Touched skip
            // forwarding.
            _image = (TouchImage)Element;
            if (e.OldElement != null)
            {
                Touch -= Control_Touched;
            }
            if (e.NewElement != null)
            {
                Touch += Control_Touched;
            }
        }
        private void Control_Touched(object sender, TouchEventArgs e)
        {
            MotionEvent.PointerCoords coords = new MotionEvent.PointerCoords();
            e.Event.GetPointerCoords(e.Event.ActionIndex, coords);
            if (_image != null)
            {
                // Action is compared unmasked, so PointerDown and PointerUp from a second finger
                // match neither branch.
                if (e.Event.Action == MotionEventActions.Down)
                {
                    _image.OnPressed(new ToyDozerApp.Controls.TouchEventArgs(coords.X, coords.Y));
                }
                else if (e.Event.Action == MotionEventActions.Up)
                {
                    _image.OnReleased(new ToyDozerApp.Controls.TouchEventArgs(coords.X, coords.Y));
                }
            }
        }
    }
}
