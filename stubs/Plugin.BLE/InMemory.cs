// Stand-in for Plugin.BLE (not served by any registry here): CrossBluetoothLE.Current.Adapter is
// an in-memory adapter whose devices in range are peripherals that the host puts there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE
{
    public interface IBluetoothLE
    {
        IAdapter Adapter { get; }
    }

    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new BluetoothLE();

        private class BluetoothLE : IBluetoothLE
        {
            public IAdapter Adapter { get; } = new InMemoryAdapter();
        }
    }

    /// <summary>A peripheral in the air: its services and their characteristics, what it does
    /// with a write, and the notifications it sends. Switched off, it is neither found nor heard.</summary>
    public class Peripheral
    {
        public Peripheral(Guid id, string name, int rssi, IDictionary<Guid, Guid[]> services)
        {
            Id = id;
            Name = name;
            Rssi = rssi;
            Services = services;
            PoweredOn = true;
        }

        public Guid Id { get; private set; }
        public string Name { get; private set; }
        public int Rssi { get; set; }
        public IDictionary<Guid, Guid[]> Services { get; private set; }
        public bool PoweredOn { get; set; }

        /// <summary>Called with the characteristic and the bytes of each write that reaches it.</summary>
        public Action<Guid, byte[]> Written { get; set; }

        internal event Action<Guid, byte[]> Notified;

        public void Notify(Guid characteristicId, byte[] value)
        {
            if (PoweredOn)
            {
                Notified?.Invoke(characteristicId, value);
            }
        }
    }

    public class InMemoryAdapter : IAdapter
    {
        private readonly List<Peripheral> _inRange = new List<Peripheral>();
        private readonly Dictionary<Guid, InMemoryDevice> _devices = new Dictionary<Guid, InMemoryDevice>();
        private CancellationTokenSource _scan;

        public int ScanTimeout { get; set; } = 10000;
        public event EventHandler<DeviceEventArgs> DeviceDiscovered;
        /// <summary>
        /// Never raised in this stub: switching a connected peripheral off leaves its device
        /// Connected, whereas Plugin.BLE reports the lost link through this event.
        /// </summary>
        public event EventHandler<DeviceEventArgs> DeviceConnectionLost;

        public void PutInRange(Peripheral peripheral)
        {
            lock (_inRange) _inRange.Add(peripheral);
        }

        private IEnumerable<Peripheral> Heard()
        {
            lock (_inRange) return _inRange.Where(p => p.PoweredOn).ToList();
        }

        private InMemoryDevice DeviceOf(Peripheral peripheral)
        {
            lock (_devices)
            {
                InMemoryDevice device;
                if (!_devices.TryGetValue(peripheral.Id, out device))
                {
                    device = _devices[peripheral.Id] = new InMemoryDevice(peripheral);
                }
                return device;
            }
        }

        public async Task StartScanningForDevicesAsync()
        {
            _scan = new CancellationTokenSource();
            // Unlike a real scan, which reports devices as their advertisements arrive, every
            // peripheral that is on when the scan starts is reported at once, and one switched on
            // later is not found until the next scan.
            foreach (var peripheral in Heard())
            {
                DeviceDiscovered?.Invoke(this, new DeviceEventArgs(DeviceOf(peripheral)));
            }
            try
            {
                await Task.Delay(ScanTimeout, _scan.Token);
            }
            catch (TaskCanceledException)
            {
            }
        }

        public Task StopScanningForDevicesAsync()
        {
            _scan?.Cancel();
            return Task.CompletedTask;
        }

        public Task ConnectToDeviceAsync(IDevice device)
        {
            var inMemory = (InMemoryDevice)device;
            if (!Heard().Contains(inMemory.Peripheral))
            {
                // Plugin.BLE reports a failed connection with its own DeviceConnectionException;
                // this stub throws InvalidOperationException, here and in
                // ConnectToKnownDeviceAsync.
                throw new InvalidOperationException("Device " + device.Name + " is not in range");
            }
            inMemory.State = DeviceState.Connected;
            return Task.CompletedTask;
        }

        public Task DisconnectDeviceAsync(IDevice device)
        {
            ((InMemoryDevice)device).State = DeviceState.Disconnected;
            return Task.CompletedTask;
        }

        public async Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid)
        {
            var peripheral = Heard().FirstOrDefault(p => p.Id == deviceGuid)
                ?? throw new InvalidOperationException("Device " + deviceGuid + " is not in range");
            var device = DeviceOf(peripheral);
            await ConnectToDeviceAsync(device);
            return device;
        }
    }

    internal class InMemoryDevice : IDevice
    {
        public InMemoryDevice(Peripheral peripheral)
        {
            Peripheral = peripheral;
        }

        public Peripheral Peripheral { get; private set; }
        public Guid Id { get { return Peripheral.Id; } }
        public string Name { get { return Peripheral.Name; } }
        public int Rssi { get; private set; }
        public DeviceState State { get; set; }

        public Task<IService> GetServiceAsync(Guid id)
        {
            return Task.FromResult<IService>(Peripheral.Services.ContainsKey(id) ? new InMemoryService(this, id) : null);
        }

        public Task<bool> UpdateRssiAsync()
        {
            // Unlike Plugin.BLE, Rssi stays 0 until this is called, instead of carrying the
            // strength heard while scanning, and the value is copied even when the device is not
            // connected.
            Rssi = Peripheral.Rssi;
            return Task.FromResult(State == DeviceState.Connected);
        }
    }

    internal class InMemoryService : IService
    {
        public InMemoryService(InMemoryDevice device, Guid id)
        {
            Device = device;
            Id = id;
        }

        public Guid Id { get; private set; }
        public IDevice Device { get; private set; }

        public Task<ICharacteristic> GetCharacteristicAsync(Guid id)
        {
            var device = (InMemoryDevice)Device;
            return Task.FromResult<ICharacteristic>(device.Peripheral.Services[Id].Contains(id) ? new InMemoryCharacteristic(this, device.Peripheral, id) : null);
        }
    }

    internal class InMemoryCharacteristic : ICharacteristic
    {
        private readonly Peripheral _peripheral;

        public InMemoryCharacteristic(IService service, Peripheral peripheral, Guid id)
        {
            Service = service;
            _peripheral = peripheral;
            Id = id;
        }

        public Guid Id { get; private set; }
        public byte[] Value { get; private set; }
        public IService Service { get; private set; }
        public event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;

        private void OnNotified(Guid characteristicId, byte[] value)
        {
            if (characteristicId == Id && Service.Device.State == DeviceState.Connected)
            {
                Value = value;
                ValueUpdated?.Invoke(this, new CharacteristicUpdatedEventArgs(this));
            }
        }

        public Task StartUpdatesAsync()
        {
            _peripheral.Notified += OnNotified;
            return Task.CompletedTask;
        }

        public Task StopUpdatesAsync()
        {
            _peripheral.Notified -= OnNotified;
            return Task.CompletedTask;
        }

        /// <summary>Reaches the peripheral while the device is connected and the peripheral is on.</summary>
        public Task<bool> WriteAsync(byte[] data)
        {
            var reached = Service.Device.State == DeviceState.Connected && _peripheral.PoweredOn;
            if (reached)
            {
                _peripheral.Written?.Invoke(Id, data);
            }
            return Task.FromResult(reached);
        }
    }
}
