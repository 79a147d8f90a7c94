// Stand-in for the dozer's Bluetooth LE module (part of the simulated dozer): a peripheral with
// the MLDP service and data characteristic. It takes writes of up to 20 bytes; the raw lock sequence
// that opens each connection starts the dozer's receiver afresh, and other writes are fed to the
// dozer, whose replies it notifies in chunks of up to 20 bytes.
using System;
using System.Collections.Generic;
using System.Linq;
using Plugin.BLE;
using Portable.Common.Communication.Bluetooth;
using Portable.SolreRex.Common;

namespace SimulatedDozer
{
    public class BluetoothTransport
    {
        public const int MaxChunk = 20;
        public static readonly Guid MldpService = Guid.Parse(MldpSupport.MLDP_PRIVATE_SERVICE);
        public static readonly Guid MldpData = Guid.Parse(MldpSupport.MLDP_DATA_CHARACTERISTIC);

        private readonly SimulatedDozer _dozer;

        public BluetoothTransport(SimulatedDozer dozer, Guid id)
        {
            _dozer = dozer;
            Peripheral = new Peripheral(id, dozer.Name, -60, new Dictionary<Guid, Guid[]> { { MldpService, new[] { MldpData } } });
            Peripheral.Written = OnWritten;
        }

        public Peripheral Peripheral { get; private set; }

        /// <summary>Switches the dozer and its radio off or on together.</summary>
        public bool PoweredOn
        {
            get { return _dozer.PoweredOn; }
            set { _dozer.PoweredOn = value; Peripheral.PoweredOn = value; }
        }

        private void OnWritten(Guid characteristic, byte[] data)
        {
            if (characteristic != MldpData || data.Length > MaxChunk)
            {
                return;
            }
            if (data.SequenceEqual(DeviceConstants.LockSequence))
            {
                _dozer.ResetReceiver();
                return;
            }
            foreach (var reply in _dozer.Feed(data))
            {
                for (var offset = 0; offset < reply.Length; offset += MaxChunk)
                {
                    Peripheral.Notify(MldpData, reply.Skip(offset).Take(MaxChunk).ToArray());
                }
            }
        }
    }
}
