/*
 * Contract for a service that scans for BLE devices, connects to one and exposes the chosen
 * device, the adapter, a characteristic and a device connection. It reports progress through
 * property-change notifications and through events for initialization, scan completion,
 * connection, disconnection, failure to find or connect, connection loss and signal-strength
 * updates. Besides scanning and connecting, it offers reconnecting, disconnecting and a status
 * string.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions.Contracts;
using Portable.Common.Tools;

namespace Portable.Common.Communication.Bluetooth
{
    public interface IBluetoothConnectionManager : INotifyPropertyChanged
    {
        ObservableCollection<IDevice> DeviceList { get; }
        IDeviceConnection FalconDevice { get; }
        IDevice Device { get; }
        IAdapter Adapter { get; }
        ICharacteristic Characteristic { get; }

        bool IsSearching { get; }
        bool IsConnecting { get; set; }
        bool IsConnected { get; }
        bool IsEnabled { get; }

        Task StartDeviceSearch();
        Task StopDeviceSearch();
        Task ConnectToDevice(IDevice device);
        Task Reconnect();
        Task Disconnect();

        string ConnectionStatus { get; }
        bool HasSavedConnection { get; }

        event EventHandler<bool> BluetoothInitialized;
        event EventHandler BluetoothConnected;
        event EventHandler<bool> ScanningCompleted;
        event EventHandler BluetoothDisconnected;
        event EventHandler DeviceNotFound;
        event EventHandler CouldNotConnectToDevice;
        event EventHandler BluetoothConnectionLost;
        event EventHandler<GenericEventArgs<int>> RssiUpdated;
    }
}
