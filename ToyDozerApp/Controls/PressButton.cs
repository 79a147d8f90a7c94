/*
 * Adds two bindable commands to a Button and runs each one, with a null parameter, from OnPressed
 * or OnReleased. Nothing in the class calls these methods, so touch handling outside it has to
 * call them on finger down and finger up. An unbound command is skipped.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ToyDozerApp.Controls
{
    /// <summary>
    /// A hold button: PressedCommand runs when the finger goes down, ReleasedCommand when it comes
    /// up.
    /// </summary>
    public class PressButton : Button
    {
        /// <summary>
        /// The default value is null, which OnPressed treats as nothing to run.
        /// </summary>
        public static readonly BindableProperty PressedCommandProperty =
            BindableProperty.Create(nameof(PressedCommand), typeof(ICommand), typeof(PressButton));

        public static readonly BindableProperty ReleasedCommandProperty =
            BindableProperty.Create(nameof(ReleasedCommand), typeof(ICommand), typeof(PressButton));

        public ICommand PressedCommand
        {
            get { return (ICommand)GetValue(PressedCommandProperty); }
            set { SetValue(PressedCommandProperty, value); }
        }

        public ICommand ReleasedCommand
        {
            get { return (ICommand)GetValue(ReleasedCommandProperty); }
            set { SetValue(ReleasedCommandProperty, value); }
        }

        public void OnPressed()
        {
            PressedCommand?.Execute(null);
        }

        public void OnReleased()
        {
            ReleasedCommand?.Execute(null);
        }
    }
}
