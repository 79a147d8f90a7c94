using System;

namespace ToyDozerApp.Controls
{
    /// <summary>
    /// Where a touch is, in the element's own coordinates.
    /// </summary>
    public class TouchEventArgs : EventArgs
    {
        public TouchEventArgs(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
    }
}
