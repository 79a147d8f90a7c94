using System.Windows.Input;
using Xamarin.Forms;

namespace ToyDozerApp.Controls
{
    /// <summary>
    /// An image that acts as a button: Command runs when the finger comes up on it.
    /// </summary>
    public class TouchImage : Image
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TouchImage));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public void OnPressed(TouchEventArgs e)
        {
        }

        public void OnReleased(TouchEventArgs e)
        {
            Command?.Execute(null);
        }
    }
}
