// Stand-in for Android's views (Mono.Android): motion events and touch dispatch.
using System;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public class MotionEvent
    {
        private readonly float _x;
        private readonly float _y;

        private MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        /// <summary>A one-pointer event at (x, y) in the view's pixels.</summary>
        public static MotionEvent Obtain(MotionEventActions action, float x, float y)
        {
            return new MotionEvent(action, x, y);
        }

        public MotionEventActions Action { get; private set; }
        public MotionEventActions ActionMasked { get { return Action; } }
        public int ActionIndex { get { return 0; } }

        public void GetPointerCoords(int pointerIndex, PointerCoords outPointerCoords)
        {
            outPointerCoords.X = _x;
            outPointerCoords.Y = _y;
        }

        public class PointerCoords
        {
            public float X { get; set; }
            public float Y { get; set; }
        }
    }

    public class View
    {
        /// <summary>Raised before OnTouchEvent; a handled event goes no further.</summary>
        public event EventHandler<TouchEventArgs> Touch;

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var touch = Touch;
            if (touch != null)
            {
                var args = new TouchEventArgs(true, e);
                touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return OnTouchEvent(e);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; private set; }
        }
    }

    public class ViewGroup : View
    {
        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        /// <summary>An intercepted event is the group's own; otherwise it goes on as for a view.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            // Unlike Android, an intercepted event here counts as handled at once, without
            // reaching this group's Touch handlers or OnTouchEvent; with no children, an event
            // that is not intercepted goes straight to the group itself.
            return OnInterceptTouchEvent(e) || base.DispatchTouchEvent(e);
        }
    }
}
