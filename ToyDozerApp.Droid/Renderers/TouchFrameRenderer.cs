/*
 * Turns raw Android touches on a TouchFrame into OnPressed, OnReleased and OnMove calls that carry
 * the x and y of the pointer behind each event. OnElementChanged caches the element and moves the
 * Touch subscription when the renderer is given a new element. Control_Touched then reads that
 * pointer's coordinates and picks the call to make from the event's action.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ToyDozerApp.Controls;
using System;
using Android.Views;
using Xamarin.Forms.PlatformConfiguration;
using Plugin.CurrentActivity;


[assembly: ExportRenderer(typeof(TouchFrame), typeof(ToyDozerApp.Droid.Renderers.TouchFrameRenderer))]

namespace ToyDozerApp.Droid.Renderers
{
    public class TouchFrameRenderer : FrameRenderer
    {
        private TouchFrame _frame;
        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);
            // The cast runs before the null checks. When the element is cleared, _frame becomes
            // null and Control_Touched stops forwarding.
            _frame = (TouchFrame)Element;
            if (e.OldElement != null)
            {
                // Unsubscribing before resubscribing keeps a reused renderer from handling each
                // touch twice.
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
            // ActionIndex selects the pointer this event concerns; for a single-finger Down it is
            // 0.
            e.Event.GetPointerCoords(e.Event.ActionIndex, coords);
            
            if (_frame != null)
            {
                // Action is compared unmasked, so secondary-finger PointerDown/PointerUp events
                // match none of these branches. A cancelled gesture counts as a release.
                if (e.Event.Action == MotionEventActions.Down)
                {
                    _frame.OnPressed(new ToyDozerApp.Controls.TouchEventArgs(coords.X, coords.Y));
                }
                else if (e.Event.Action == MotionEventActions.Up || e.Event.Action == MotionEventActions.Cancel)
                {
                    _frame.OnReleased(new ToyDozerApp.Controls.TouchEventArgs(coords.X, coords.Y));
                }
                else if (e.Event.Action == MotionEventActions.Move)
                {
                    _frame.OnMove(new ToyDozerApp.Controls.TouchEventArgs(coords.X, coords.Y));
                }
            }
        }
    }
}
