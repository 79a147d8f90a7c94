// Stand-in for Plugin.BLE (not served by any registry here): the types and members that the
// project calls.
using System;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE.Abstractions
{
    public enum DeviceState
    {
        Disconnected,
        Connecting,
        Connected,
    }
}

namespace Plugin.BLE.Abstractions.EventArgs
{
    using Plugin.BLE.Abstractions.Contracts;

    public class CharacteristicUpdatedEventArgs : System.EventArgs
    {
        public CharacteristicUpdatedEventArgs(ICharacteristic characteristic)
        {
            Characteristic = characteristic;
        }

        public ICharacteristic Characteristic { get; private set; }
    }

    public class DeviceEventArgs : System.EventArgs
    {
        public DeviceEventArgs(IDevice device)
        {
            Device = device;
        }

        public IDevice Device { get; private set; }
    }
}

namespace Plugin.BLE.Abstractions.Contracts
{
    using Plugin.BLE.Abstractions;

    public interface ICharacteristic
    {
        Guid Id { get; }
        byte[] Value { get; }
        IService Service { get; }
        event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;
        Task StartUpdatesAsync();
        Task StopUpdatesAsync();
        Task<bool> WriteAsync(byte[] data);
    }

    public interface IService
    {
        Guid Id { get; }
        IDevice Device { get; }
        Task<ICharacteristic> GetCharacteristicAsync(Guid id);
    }

    public interface IDevice
    {
        Guid Id { get; }
        string Name { get; }
        int Rssi { get; }
        DeviceState State { get; }
        Task<IService> GetServiceAsync(Guid id);
        Task<bool> UpdateRssiAsync();
    }

    public interface IAdapter
    {
        /// <summary>How long a scan lasts, in milliseconds.</summary>
        int ScanTimeout { get; set; }
        event EventHandler<DeviceEventArgs> DeviceDiscovered;
        event EventHandler<DeviceEventArgs> DeviceConnectionLost;
        /// <summary>Completes when the scan has ended.</summary>
        Task StartScanningForDevicesAsync();
        Task StopScanningForDevicesAsync();
        /// <summary>
        /// Plugin.BLE's connect call also takes optional connection parameters and a cancellation
        /// token; this contract takes only the device.
        /// </summary>
        Task ConnectToDeviceAsync(IDevice device);
        Task DisconnectDeviceAsync(IDevice device);
        Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid);
    }
}
