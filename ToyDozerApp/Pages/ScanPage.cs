/*
 * Builds the connect screen in code and binds each control to the page model by property name.
 * Tapping a device row runs ConnectCommand with the tapped device. The reconnect button shows only
 * while the model reports a saved connection.
 */
using ToyDozerApp.PageModels;
using Xamarin.Forms;

namespace ToyDozerApp.Pages
{
    /// <summary>
    /// Finds the dozer and connects to it: search, the devices found, reconnect, disconnect and
    /// the connection status.
    /// </summary>
    public class ScanPage : ContentPage
    {
        public ScanPage()
        {
            Title = "Connect";

            var search = new Button { AutomationId = "Search", Text = "Search" };
            search.SetBinding(Button.CommandProperty, "SearchCommand");

            var devices = new ListView { AutomationId = "Devices", ItemTemplate = new DataTemplate(typeof(TextCell)) };
            devices.ItemTemplate.SetBinding(TextCell.TextProperty, "Name");
            devices.SetBinding(ListView.ItemsSourceProperty, "DeviceList");
            // ListView offers no tap command to bind, so the handler casts the binding context. It
            // throws if the page is bound to anything other than a ScanPageModel.
            devices.ItemTapped += (sender, e) => ((ScanPageModel)BindingContext).ConnectCommand.Execute(e.Item);

            var reconnect = new Button { AutomationId = "Reconnect", Text = "Reconnect" };
            reconnect.SetBinding(Button.CommandProperty, "ReconnectCommand");
            reconnect.SetBinding(IsVisibleProperty, "HasSavedConnection");

            var disconnect = new Button { AutomationId = "Disconnect", Text = "Disconnect" };
            disconnect.SetBinding(Button.CommandProperty, "DisconnectCommand");

            var status = new Label { AutomationId = "Status" };
            status.SetBinding(Label.TextProperty, "ConnectionStatus");

            Content = new StackLayout { Children = { search, devices, reconnect, disconnect, status } };
        }
    }
}
