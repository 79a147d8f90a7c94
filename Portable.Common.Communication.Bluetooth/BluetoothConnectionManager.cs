/*
 * Manages one Bluetooth LE link through search, connect and teardown, and reports its state
 * through property-change notifications and events. StartDeviceSearch fills DeviceList from the
 * adapter's DeviceDiscovered callback. ConnectToDevice, or Reconnect using the saved id, connects
 * through the adapter and opens the single FalconDevice made in the constructor on the MLDP data
 * characteristic. Device, Characteristic and IsConnected are set only after that connection
 * answers, and Closed clears them on both Disconnect and a lost link. A lost link can be reported
 * by the adapter or by FalconDevice closing after a receive timeout, and both reports go to
 * OnConnectionLost.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Common.Logging;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Portable.Common.Background;
using Portable.Common.Tools;

namespace Portable.Common.Communication.Bluetooth
{
    /// <summary>
    /// Finds the dozer, connects to it and keeps one BluetoothDeviceConnection (FalconDevice) over
    /// the MLDP data characteristic for the manager's life.
    /// </summary>
    public class BluetoothConnectionManager : IBluetoothConnectionManager
    {
        /// <summary>
        /// Given to Adapter.ScanTimeout, so the await in StartDeviceSearch returns after this many
        /// milliseconds unless StopDeviceSearch ends the scan sooner.
        /// </summary>
        private const int ScanTimeoutMs = 3000;
        private const int PollIntervalMs = 10;
        /// <summary>
        /// Upper bound for WaitUntilOpened; at 50 ms per step that is at most 200 checks.
        /// </summary>
        private const int OpenTimeoutMs = 10000;
        /// <summary>
        /// FalconDevice sets TimedOut when nothing arrives within this span, and the handler in the
        /// constructor turns that into OnConnectionLost.
        /// </summary>
        private static readonly TimeSpan ReceiveTimeout = TimeSpan.FromSeconds(5);

        private readonly ILog _log;
        private readonly IBluetoothUtility _bluetoothUtility;
        /// <summary>
        /// Created once and reopened on every connect rather than replaced, so handlers that others
        /// attach to FalconDevice stay attached across reconnects.
        /// </summary>
        private readonly BluetoothDeviceConnection _falconDevice;

        private bool _isSearching;
        private bool _isConnecting;
        private bool _isConnected;
        private IDevice _device;
        private ICharacteristic _characteristic;
        private string _connectionStatus = "Not connected";

        public BluetoothConnectionManager(ILogProvider logProvider, IAdapterProvider adapterProvider, IBluetoothUtility bluetoothUtility, IBackgroundPollFactory backgroundPollFactory)
        {
            _log = logProvider.GetLogger<BluetoothConnectionManager>();
            _bluetoothUtility = bluetoothUtility;
            DeviceList = new ObservableCollection<IDevice>();

            Adapter = adapterProvider.GetAdapter();
            Adapter.ScanTimeout = ScanTimeoutMs;
            Adapter.DeviceDiscovered += Adapter_DeviceDiscovered;
            // Which device was lost is ignored here; OnConnectionLost acts only while IsConnected
            // is true.
            Adapter.DeviceConnectionLost += (sender, e) => OnConnectionLost();

            _falconDevice = new BluetoothDeviceConnection(logProvider,
                backgroundPollFactory.GetNewBackgroundPoll(PollIntervalMs),
                backgroundPollFactory.GetNewBackgroundPoll(PollIntervalMs),
                ReceiveTimeout);
            // Only a close with TimedOut set counts as a lost link; any other close is left to the
            // code that closed it.
            _falconDevice.ConnectionStatusChanged += (sender, opened) =>
            {
                if (!opened && _falconDevice.TimedOut)
                {
                    OnConnectionLost();
                }
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<bool> BluetoothInitialized;
        public event EventHandler BluetoothConnected;
        public event EventHandler<bool> ScanningCompleted;
        public event EventHandler BluetoothDisconnected;
        public event EventHandler DeviceNotFound;
        public event EventHandler CouldNotConnectToDevice;
        public event EventHandler BluetoothConnectionLost;
        public event EventHandler<GenericEventArgs<int>> RssiUpdated;

        public ObservableCollection<IDevice> DeviceList { get; private set; }
        public IDeviceConnection FalconDevice { get { return _falconDevice; } }
        public IAdapter Adapter { get; private set; }

        public IDevice Device
        {
            get { return _device; }
            private set { Set(ref _device, value); }
        }

        public ICharacteristic Characteristic
        {
            get { return _characteristic; }
            private set { Set(ref _characteristic, value); }
        }

        public bool IsSearching
        {
            get { return _isSearching; }
            private set { Set(ref _isSearching, value); }
        }

        public bool IsConnecting
        {
            get { return _isConnecting; }
            set { Set(ref _isConnecting, value); }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            private set { Set(ref _isConnected, value); }
        }

        /// <summary>
        /// Queried from the utility on each read, so it follows the user switching Bluetooth on or
        /// off.
        /// </summary>
        public bool IsEnabled
        {
            get { return _bluetoothUtility.IsEnabled(); }
        }

        public string ConnectionStatus
        {
            get { return _connectionStatus; }
            private set { Set(ref _connectionStatus, value); }
        }

        /// <summary>
        /// Has no backing field, so the code that saves or clears the id raises its change
        /// notification by hand; a null or empty Guid counts as no saved connection.
        /// </summary>
        public bool HasSavedConnection
        {
            get
            {
                var id = _bluetoothUtility.GetLastConnectionId();
                return id != null && id != Guid.Empty;
            }
        }

        /// <summary>
        /// Asks to switch Bluetooth on when it is off, then lists the devices found until the scan
        /// ends.
        /// </summary>
        public async Task StartDeviceSearch()
        {
            // BluetoothInitialized is raised only when the prompt was shown, carrying the user's
            // answer; a refusal ends the search before anything is cleared.
            if (!IsEnabled)
            {
                var enabled = await _bluetoothUtility.ShowEnablePrompt();
                BluetoothInitialized?.Invoke(this, enabled);
                if (!enabled)
                {
                    return;
                }
            }

            // Cleared first so that the count reported at the end covers only this scan.
            DeviceList.Clear();
            IsSearching = true;
            // While a link is up, the status keeps showing it instead of "Searching".
            if (!IsConnected)
            {
                ConnectionStatus = "Searching";
            }
            await Adapter.StartScanningForDevicesAsync();
            IsSearching = false;
            // ConnectToDevice sets IsConnecting and then stops the scan, which makes the await
            // above return; this check keeps "Found n device(s)" from overwriting its "Connecting
            // to" status.
            if (!IsConnecting && !IsConnected)
            {
                ConnectionStatus = "Found " + DeviceList.Count + " device(s)";
            }
            ScanningCompleted?.Invoke(this, DeviceList.Count > 0);
        }

        public async Task StopDeviceSearch()
        {
            await Adapter.StopScanningForDevicesAsync();
            IsSearching = false;
        }

        private void Adapter_DeviceDiscovered(object sender, DeviceEventArgs e)
        {
            // A device reported again with an Id already in the list is not added a second time.
            if (DeviceList.All(d => d.Id != e.Device.Id))
            {
                DeviceList.Add(e.Device);
            }
        }

        /// <summary>
        /// Connects, opens FalconDevice on the MLDP data characteristic and waits until its device
        /// info reply opens it; then saves the connection and sends the device id.
        /// </summary>
        public async Task ConnectToDevice(IDevice device)
        {
            // Set before the scan is stopped, because stopping the scan lets StartDeviceSearch
            // resume and check IsConnecting.
            IsConnecting = true;
            ConnectionStatus = "Connecting to " + device.Name;
            try
            {
                if (IsSearching)
                {
                    await StopDeviceSearch();
                }

                await Adapter.ConnectToDeviceAsync(device);
                var service = await device.GetServiceAsync(Guid.Parse(MldpSupport.MLDP_PRIVATE_SERVICE));
                var characteristic = await service.GetCharacteristicAsync(Guid.Parse(MldpSupport.MLDP_DATA_CHARACTERISTIC));
                // There are two stages: OpenAsync must succeed, then IsOpened must turn true
                // within OpenTimeoutMs. The || skips the wait when opening fails, and either
                // failure throws into the catch below.
                if (!await _falconDevice.OpenAsync(characteristic) || !await WaitUntilOpened())
                {
                    throw new InvalidOperationException("The device did not answer");
                }

                // Committed only after the connection answered, so observers never see IsConnected
                // true for a link that failed to open.
                Device = device;
                Characteristic = characteristic;
                IsConnected = true;
                _bluetoothUtility.SaveConnectionId(device.Id);
                RaisePropertyChanged(nameof(HasSavedConnection));

                // The id is kept across runs. On first use it is made from the first 8 bytes of a
                // new random Guid and then saved, so later connects send the same value.
                var deviceId = _bluetoothUtility.GetDeviceId();
                if (deviceId == null)
                {
                    deviceId = BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0);
                    _bluetoothUtility.SaveDeviceId(deviceId.Value);
                }
                _falconDevice.Send(BluetoothDeviceConnection.GetDeviceIdPacket(deviceId.Value));

                ConnectionStatus = "Connected to " + device.Name;
                BluetoothConnected?.Invoke(this, EventArgs.Empty);

                // RSSI is read once after connecting; when the update fails, RssiUpdated is not
                // raised.
                if (await device.UpdateRssiAsync())
                {
                    RssiUpdated?.Invoke(this, new GenericEventArgs<int>(device.Rssi));
                }
            }
            catch (Exception e)
            {
                // Every failure, whether in connecting, discovering services or opening, ends
                // here. It undoes the steps in reverse order, FalconDevice first and then the
                // adapter link, and leaves Device and IsConnected untouched.
                _log.ErrorFormat("Could not connect to {0}: {1}", device.Name, e.Message);
                await _falconDevice.CloseAsync();
                await Adapter.DisconnectDeviceAsync(device);
                ConnectionStatus = "Could not connect to " + device.Name;
                CouldNotConnectToDevice?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                // Runs on success and on failure, so IsConnecting never stays set.
                IsConnecting = false;
            }
        }

        /// <summary>
        /// Checks every 50 ms and counts the delays asked for rather than real time, so the wait
        /// can run somewhat longer than OpenTimeoutMs. For example, if the connection opens at 120
        /// ms, the check after the third delay (150 ms) sees it and returns true.
        /// </summary>
        private async Task<bool> WaitUntilOpened()
        {
            for (var waited = 0; !_falconDevice.IsOpened && waited < OpenTimeoutMs; waited += 50)
            {
                await Task.Delay(50);
            }
            return _falconDevice.IsOpened;
        }

        /// <summary>
        /// Connects to the device of the saved connection; DeviceNotFound when it is not in range.
        /// </summary>
        public async Task Reconnect()
        {
            var id = _bluetoothUtility.GetLastConnectionId();
            IDevice device = null;
            try
            {
                if (id != null && id != Guid.Empty)
                {
                    // An exception from the adapter is logged and treated the same as a missing
                    // saved id: both leave device null.
                    device = await Adapter.ConnectToKnownDeviceAsync(id.Value);
                }
            }
            catch (Exception e)
            {
                _log.WarnFormat("Saved device not found: {0}", e.Message);
            }

            if (device == null)
            {
                ConnectionStatus = "Saved device not found";
                DeviceNotFound?.Invoke(this, EventArgs.Empty);
                return;
            }

            await ConnectToDevice(device);
        }

        /// <summary>
        /// Works even when nothing is connected. It clears the saved id, so HasSavedConnection
        /// turns false and a later Reconnect reports DeviceNotFound.
        /// </summary>
        public async Task Disconnect()
        {
            await _falconDevice.CloseAsync();
            if (Device != null)
            {
                await Adapter.DisconnectDeviceAsync(Device);
            }
            _bluetoothUtility.ClearConnectionID();
            RaisePropertyChanged(nameof(HasSavedConnection));
            // The state is cleared before BluetoothDisconnected is raised, so handlers already see
            // IsConnected false.
            Closed("Disconnected");
            BluetoothDisconnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closes FalconDevice and the device before telling anyone, so a reconnect starts clean.
        /// </summary>
        private async void OnConnectionLost()
        {
            // Ignores reports that arrive while no connection has been committed, such as a loss
            // during ConnectToDevice, whose catch does its own cleanup.
            if (!IsConnected)
            {
                return;
            }
            await _falconDevice.CloseAsync();
            await Adapter.DisconnectDeviceAsync(Device);
            Closed("Connection lost");
            BluetoothConnectionLost?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by Disconnect and OnConnectionLost; each property that actually changes raises
        /// PropertyChanged.
        /// </summary>
        private void Closed(string status)
        {
            IsConnected = false;
            Device = null;
            Characteristic = null;
            ConnectionStatus = status;
        }

        /// <summary>
        /// Assigns and notifies only when Equals says the value differs, so setting IsSearching to
        /// false twice raises one notification. CallerMemberName fills in the calling property's
        /// name.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                RaisePropertyChanged(propertyName);
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
