using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ToyDozerApp.Controls
{
    /// <summary>
    /// A joystick: a touch at the centre is 0 on both axes, at an edge -100 or 100. Each touch and
    /// move sends the axes as boxed sbytes to XChangedCommand and YChangedCommand; release sends 0.
    /// </summary>
    public class TouchFrame : Frame
    {
        public static readonly BindableProperty XChangedCommandProperty =
            BindableProperty.Create(nameof(XChangedCommand), typeof(ICommand), typeof(TouchFrame));

        public static readonly BindableProperty YChangedCommandProperty =
            BindableProperty.Create(nameof(YChangedCommand), typeof(ICommand), typeof(TouchFrame));

        public ICommand XChangedCommand
        {
            get { return (ICommand)GetValue(XChangedCommandProperty); }
            set { SetValue(XChangedCommandProperty, value); }
        }

        public ICommand YChangedCommand
        {
            get { return (ICommand)GetValue(YChangedCommandProperty); }
            set { SetValue(YChangedCommandProperty, value); }
        }

        public void OnPressed(TouchEventArgs e)
        {
            OnMove(e);
        }

        public void OnMove(TouchEventArgs e)
        {
            Send(Axis(e.X, Width), Axis(e.Y, Height));
        }

        public void OnReleased(TouchEventArgs e)
        {
            Send(0, 0);
        }

        private static sbyte Axis(double position, double size)
        {
            var half = size / 2;
            return (sbyte)Math.Round(Math.Max(-100, Math.Min(100, (position - half) / half * 100)));
        }

        private void Send(sbyte x, sbyte y)
        {
            XChangedCommand?.Execute(x);
            YChangedCommand?.Execute(y);
        }
    }
}
