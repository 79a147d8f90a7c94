/*
 * Drives the scan page from the Bluetooth connection manager. The four commands forward straight
 * to the manager, and DeviceList, ConnectionStatus and HasSavedConnection read through to it. The
 * manager's property-change events are raised again under the same names, so the page's bindings
 * refresh. Once a connection is made, the model drops its four event subscriptions and pops its
 * page. A missing saved dozer or a failed connect only shows an alert and leaves the page open.
 */
using System;
using System.Collections.ObjectModel;
using Acr.UserDialogs;
using FreshMvvm;
using Plugin.BLE.Abstractions.Contracts;
using Portable.Common.Communication.Bluetooth;
using Xamarin.Forms;

namespace ToyDozerApp.PageModels
{
    /// <summary>
    /// Scan page model: search, pick a device to connect, reconnect to the saved one, disconnect.
    /// The page closes once connected.
    /// </summary>
    internal class ScanPageModel : FreshBasePageModel
    {
        private readonly IBluetoothConnectionManager _bluetooth;
        private readonly IUserDialogs _userDialogs;

        public ScanPageModel(IBluetoothConnectionManager bluetooth, IUserDialogs userDialogs)
        {
            _bluetooth = bluetooth;
            _userDialogs = userDialogs;
            // These subscriptions are removed only in Bluetooth_BluetoothConnected.
            _bluetooth.PropertyChanged += Bluetooth_PropertyChanged;
            _bluetooth.BluetoothConnected += Bluetooth_BluetoothConnected;
            _bluetooth.DeviceNotFound += Bluetooth_DeviceNotFound;
            _bluetooth.CouldNotConnectToDevice += Bluetooth_CouldNotConnectToDevice;
            SearchCommand = new Command(async () => await _bluetooth.StartDeviceSearch());
            // The parameter is the device from the tapped row, as ScanPage passes it. A null
            // parameter reaches ConnectToDevice as null, since casting null to an interface does
            // not throw.
            ConnectCommand = new Command(async device => await _bluetooth.ConnectToDevice((IDevice)device));
            ReconnectCommand = new Command(async () => await _bluetooth.Reconnect());
            DisconnectCommand = new Command(async () => await _bluetooth.Disconnect());
        }

        public ObservableCollection<IDevice> DeviceList { get { return _bluetooth.DeviceList; } }
        public string ConnectionStatus { get { return _bluetooth.ConnectionStatus; } }
        public bool HasSavedConnection { get { return _bluetooth.HasSavedConnection; } }

        public Command SearchCommand { get; private set; }
        public Command ConnectCommand { get; private set; }
        public Command ReconnectCommand { get; private set; }
        public Command DisconnectCommand { get; private set; }

        private void Bluetooth_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The names match, so a change to the manager's ConnectionStatus, for example,
            // refreshes the status label bound to this model's ConnectionStatus.
            RaisePropertyChanged(e.PropertyName);
        }

        private void Bluetooth_BluetoothConnected(object sender, EventArgs e)
        {
            _bluetooth.PropertyChanged -= Bluetooth_PropertyChanged;
            _bluetooth.BluetoothConnected -= Bluetooth_BluetoothConnected;
            _bluetooth.DeviceNotFound -= Bluetooth_DeviceNotFound;
            _bluetooth.CouldNotConnectToDevice -= Bluetooth_CouldNotConnectToDevice;
            // Navigation is queued on the main thread because the event may be raised from a
            // thread other than the UI thread.
            Device.BeginInvokeOnMainThread(async () => await CoreMethods.PopPageModel());
        }

        private void Bluetooth_DeviceNotFound(object sender, EventArgs e)
        {
            _userDialogs.Alert("The saved dozer is not in range.", "Dozer not found");
        }

        private void Bluetooth_CouldNotConnectToDevice(object sender, EventArgs e)
        {
            _userDialogs.Alert("Could not connect to the dozer.", "Connection failed");
        }
    }
}
