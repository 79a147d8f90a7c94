// Stand-in for the dozer's controller (a device that no machine here has): it answers the packet
// protocol from what it is sent, using the project's Packet and CRC code for framing. A new
// connection drops a partly received request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Parameters;
using Portable.SolreRex;
using Portable.SolreRex.Parameters;
using Portable.SolreRex.Serialize;

namespace SimulatedDozer
{
    public class SimulatedDozer
    {
        public const ushort NameId = (ushort)ParameterId.BluetoothDeviceName;
        public const ushort PhoneNameId = (ushort)ParameterId.ConnecteBluetoothDeviceName;
        public const ushort CommandId = (ushort)ParameterId.CpCommand;
        public const ushort ControlWordId = (ushort)ParameterId.CpControlWord;
        public const ushort FeedbackId = (ushort)ParameterId.FbSystemFeedback;
        public const ushort DeviceIdId = (ushort)ReservedParameters.PARAM_BLUETOOTH_DEVICE_ID;

        private static readonly ushort[] SettableIds = { PhoneNameId, CommandId, ControlWordId, DeviceIdId };

        private readonly object _lock = new object();
        private readonly Dictionary<ushort, byte[]> _values = new Dictionary<ushort, byte[]>();
        private ReceivedPacket _current = new ReceivedPacket();
        private uint _feedbackCounter;

        public SimulatedDozer(byte address, uint partNumber, uint softwareVersion, string serial, uint hardwareRevision, string name)
        {
            Address = address;
            PartNumber = partNumber;
            SoftwareVersion = softwareVersion;
            Serial = serial;
            HardwareRevision = hardwareRevision;
            Name = name;
            Slaves = new List<SimulatedDozer>();
            PoweredOn = true;
            _values[NameId] = Encoding.UTF8.GetBytes(name);
        }

        public byte Address { get; private set; }
        public uint PartNumber { get; private set; }
        public uint SoftwareVersion { get; private set; }
        public string Serial { get; private set; }
        public uint HardwareRevision { get; private set; }
        public string Name { get; private set; }
        public IList<SimulatedDozer> Slaves { get; private set; }

        /// <summary>Switched off, the dozer answers nothing.</summary>
        public bool PoweredOn { get; set; }

        /// <summary>The feedback status byte: bit 0 dead battery, bit 1 low battery.</summary>
        public byte BatteryStatus { get; set; }

        /// <summary>The value last set for an id, or null.</summary>
        public byte[] GetValue(ushort id)
        {
            lock (_lock)
            {
                byte[] value;
                return _values.TryGetValue(id, out value) ? value : null;
            }
        }

        /// <summary>Drops a partly received request, as when a new connection opens.</summary>
        public void ResetReceiver()
        {
            lock (_lock)
            {
                _current = new ReceivedPacket();
            }
        }

        /// <summary>
        /// Feeds received bytes; returns the framed replies to every packet they complete. Bytes
        /// that cannot start a packet (such as a lock sequence) are dropped.
        /// </summary>
        public IList<byte[]> Feed(byte[] bytes)
        {
            var replies = new List<byte[]>();
            lock (_lock)
            {
                foreach (var b in bytes)
                {
                    _current.Packet.Append(b);
                    _current.Packet.ValidateAndReset();
                    if (_current.Packet.IsComplete)
                    {
                        var request = _current.Packet;
                        _current = new ReceivedPacket();
                        if (PoweredOn)
                        {
                            replies.AddRange(Answer(request));
                        }
                    }
                }
            }
            return replies;
        }

        private IEnumerable<byte[]> Answer(Packet request)
        {
            var payload = request.GetPayload().ToArray();
            switch (request.Type)
            {
                case PacketType.DeviceInformation:
                    yield return StatusReply();
                    if (payload.Length > 0 && payload[0] != 0)
                    {
                        foreach (var slave in Slaves)
                        {
                            yield return slave.StatusReply();
                        }
                    }
                    break;
                case PacketType.ParameterSet:
                    yield return Frame(PacketType.ParameterSetResponse, SetParameters(payload));
                    break;
                case PacketType.ParameterRead:
                    yield return Frame(PacketType.ParameterReadResponse, ReadParameters(payload));
                    break;
            }
        }

        private byte[] SetParameters(byte[] payload)
        {
            var result = new List<byte>();
            for (var place = 0; place + 3 <= payload.Length; )
            {
                var id = BitConverter.ToUInt16(payload, place);
                var length = payload[place + 2];
                var value = payload.Skip(place + 3).Take(length).ToArray();
                place += 3 + length;
                var code = ParameterResultCode.InvalidParameter;
                if (SettableIds.Contains(id))
                {
                    _values[id] = value;
                    code = ParameterResultCode.Okay;
                }
                result.AddRange(BitConverter.GetBytes(id));
                result.Add((byte)code);
            }
            return result.ToArray();
        }

        private byte[] ReadParameters(byte[] payload)
        {
            var result = new List<byte>();
            for (var place = 0; place + 2 <= payload.Length; place += 2)
            {
                var id = BitConverter.ToUInt16(payload, place);
                byte[] value;
                if (id == FeedbackId)
                {
                    value = BitConverter.GetBytes(++_feedbackCounter).Concat(new[] { BatteryStatus }).ToArray();
                }
                else if (!_values.TryGetValue(id, out value))
                {
                    value = null;
                }
                result.AddRange(BitConverter.GetBytes(id));
                result.Add((byte)(value == null ? ParameterResultCode.InvalidParameter : ParameterResultCode.Okay));
                result.Add((byte)(value == null ? 0 : value.Length));
                result.AddRange(value ?? new byte[0]);
            }
            return result.ToArray();
        }

        private byte[] StatusReply()
        {
            var payload = new byte[DeviceInfoUnpacker.RevisionBLength];
            BitConverter.GetBytes(PartNumber).CopyTo(payload, DeviceInfoUnpacker.SoftwarePartNumberOffset);
            BitConverter.GetBytes(SoftwareVersion).CopyTo(payload, DeviceInfoUnpacker.SoftwareVersionOffset);
            Encoding.ASCII.GetBytes(Serial).Take(DeviceInfoUnpacker.SerialNumberLength).ToArray().CopyTo(payload, DeviceInfoUnpacker.SerialNumberOffset);
            BitConverter.GetBytes(HardwareRevision).CopyTo(payload, DeviceInfoUnpacker.HardwareRevisionOffset);
            var name = Enumerable.Repeat((byte)0xFF, DeviceInfoUnpacker.DeviceNameLength).ToArray();
            Encoding.ASCII.GetBytes(Name).Take(name.Length).ToArray().CopyTo(name, 0);
            name.CopyTo(payload, DeviceInfoUnpacker.DeviceNameOffset);
            return Frame(PacketType.Status, payload);
        }

        private byte[] Frame(PacketType type, byte[] payload)
        {
            var packet = new Packet(type);
            packet.InitializeHeader(Address);
            packet.Append(payload);
            packet.UpdateLength();
            PacketCrc.ApplyCrc(packet);
            return packet.GetCompletePortion().ToArray();
        }
    }
}
