/*
 * Lays out the remote-control screen in code. Every control reaches the page model only through
 * bindings by name, so each bound name must exist on the model set as BindingContext, or that
 * control silently does nothing. The joystick reports X and Y changes through two separate
 * commands. Hold builds each of the six hold buttons from one name, giving it a pressed and a
 * released command.
 */
using ToyDozerApp.Controls;
using Xamarin.Forms;

namespace ToyDozerApp.Pages
{
    /// <summary>
    /// The remote control: battery icon, Bluetooth button, joystick, hold buttons and reset.
    /// </summary>
    public class TestModePage : ContentPage
    {
        public TestModePage()
        {
            Title = "Toy Dozer";

            var battery = new Image { AutomationId = "Battery" };
            battery.SetBinding(Image.SourceProperty, "BatterySource");

            var bluetooth = new TouchImage { AutomationId = "Bluetooth", Source = "Bluetooth.png" };
            bluetooth.SetBinding(TouchImage.CommandProperty, "BluetoothPressedCommand");

            // Padding 0 lets the frame's content fill the whole 200 by 200 area.
            var joystick = new TouchFrame { AutomationId = "Joystick", WidthRequest = 200, HeightRequest = 200, Padding = 0, HorizontalOptions = LayoutOptions.Center };
            joystick.SetBinding(TouchFrame.XChangedCommandProperty, "OnJoystickXChanged");
            joystick.SetBinding(TouchFrame.YChangedCommandProperty, "OnJoystickYChanged");

            var reset = new Button { AutomationId = "Reset", Text = "Reset" };
            reset.SetBinding(Button.CommandProperty, "ResetPressedCommand");

            Content = new StackLayout
            {
                Children =
                {
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { battery, bluetooth } },
                    joystick,
                    Hold("RearHeightUp", "Rear height up"),
                    Hold("RearHeightDown", "Rear height down"),
                    Hold("RearAngleUp", "Rear angle up"),
                    Hold("RearAngleDown", "Rear angle down"),
                    Hold("BucketUp", "Bucket up"),
                    Hold("BucketDown", "Bucket down"),
                    reset,
                },
            };
        }

        /// <summary>A hold button bound to the page model's NamePressedCommand and NameReleasedCommand.</summary>
        private static PressButton Hold(string name, string text)
        {
            var button = new PressButton { AutomationId = name, Text = text };
            // For the name "BucketUp" this binds BucketUpPressedCommand and
            // BucketUpReleasedCommand. The same name is the AutomationId, so the id and both
            // command names change together.
            button.SetBinding(PressButton.PressedCommandProperty, name + "PressedCommand");
            button.SetBinding(PressButton.ReleasedCommandProperty, name + "ReleasedCommand");
            return button;
        }
    }
}
