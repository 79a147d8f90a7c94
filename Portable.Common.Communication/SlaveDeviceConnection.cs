/*
 * Represents one addressed slave device reached through a shared master connection. Send, Read and
 * IsOpened delegate to that master, the synchronous lifecycle calls do nothing (Open reports
 * true), and filter registration only logs a warning. Packets are pushed in from outside through
 * ReceivePacket, which records the arrival, fills ControllerInformation from Status packets sent
 * by this slave's address, and re-raises them as PacketReceived. CheckTimeout has effect only when
 * something outside calls it, since nothing here schedules it; it compares the last arrival with
 * the configured timeout.
 */
using System;
using System.Threading.Tasks;
using Common.Logging;
using Portable.Common.Tools;
using Portable.SolreRex;
using Portable.SolreRex.Parameters;
using Portable.SolreRex.Serialize;

namespace Portable.Common.Communication
{
    public class SlaveDeviceConnection : IDeviceConnection
    {
        private ILog _logger;
        /// <summary>
        /// Zero disables timeout detection in CheckTimeout; a null constructor argument becomes
        /// zero.
        /// </summary>
        private readonly TimeSpan _timeout;
        private readonly IDateTimeProvider _dateTime;
        /// <summary>
        /// Backing flag for TimedOut; CheckTimeout sets it when silence exceeds _timeout and clears
        /// it on a later check once a packet has arrived.
        /// </summary>
        private bool _timedOut;

        public PelsalixController ControllerInformation { get; set; }
        public event PacketReceivedEventHandler PacketReceived;
        public event EventHandler<bool> ConnectionStatusChanged;
        public event EventHandler<bool> ConnectAttemptTimedOut;
        public DateTime LastReceived { get; set; }
        public IDeviceConnection MasterConnection { get; protected set; }

        public byte Address { get; set; }
        public bool SupportsTerminal
        {
            get { return false; }
        
        }

        public string SerialPort
        {
            get{ return null; }
        }

        public IPacketFilter PacketFilter { get; private set; }
        /// <summary>
        /// Mirrors the master's state, so it throws NullReferenceException once Dispose has cleared
        /// MasterConnection.
        /// </summary>
        public bool IsOpened { get { return MasterConnection.IsOpened; } }

        public bool TimedOut
        {
            get { return _timedOut; }
           
            set
            {
                // Assigning the value it already holds is a no-op.
                if (_timedOut == value)
                    return;
                _timedOut = value;
            }
        }

        public SlaveDeviceConnection(ILogProvider logProvider, IDeviceConnection masterConnection, byte slaveAddress, TimeSpan? timeout, IDateTimeProvider dateTime)
        {
            Address = slaveAddress;
            // The filter matches only packets whose SourceAddress equals this slave's address.
            PacketFilter = new AddressFilter(Address);
            MasterConnection = masterConnection;
            ControllerInformation = new PelsalixController();
            _logger = logProvider.GetLogger<SlaveDeviceConnection>();
            _timeout = timeout ?? TimeSpan.Zero;
            _dateTime = dateTime;
            // MinValue marks that nothing has been received yet, so CheckTimeout cannot time out
            // before the first packet arrives.
            LastReceived = _dateTime.MinValue;
        }

        public void Dispose()
        {
            // After this, IsOpened, Read and Send can no longer be used, because each goes through
            // MasterConnection.
            MasterConnection = null;
        }

        public Task<bool> OpenAsync(params object[] args)
        {
            throw new NotSupportedException();
        }

        public bool Open(params object[] args)
        {
            return true;
        }

        public void LockBus()
        {
        }

        public bool Read(byte[] data)
        {
            return MasterConnection.Read(data);
        }

        public bool Send(byte[] data)
        {
            return MasterConnection.Send(data);
        }

        public bool Send(Packet data)
        {
            return MasterConnection.Send(data);
        }

        public void StartReceiver()
        {

        }

        public void RegisterFilter(IPacketFilter filter, IDeviceConnection receiver)
        {
            // A slave connection does not support filters: both arguments are ignored and only a
            // warning is logged.
            _logger.WarnFormat("{0} not available for {1}", "RegisterFilter", "SlaveDeviceConnection");
            
        }

        public void UnregisterFilter(IPacketFilter filter)
        {
            _logger.WarnFormat("{0} not available for {1}", "UnregisterFilter", "SlaveDeviceConnection");
        }

        public void ReceivePacket(ReceivedPacket receivedPacket)
        {
            var e = new PacketReceivedEventArgs(receivedPacket);
            // Only a Status packet from this slave's own address updates the device information
            // and reports it connected. For example, with Address 3, a Status packet from source 4
            // skips this block but still refreshes LastReceived and raises PacketReceived.
            if (receivedPacket.Packet.SourceAddress == Address && receivedPacket.Packet.Type == PacketType.Status)
            {
                _logger.DebugFormat("Slave {0} processing DeviceInfoResponse", Address);
                ControllerInformation.SerialNumber = DeviceInfoUnpacker.GetSerialNumber(receivedPacket.Packet);
                ControllerInformation.SoftwarePartNumber = DeviceInfoUnpacker.GetSoftwarePartNumber(receivedPacket.Packet);
                ControllerInformation.SoftwareVersion = DeviceInfoUnpacker.GetSoftwareVersion(receivedPacket.Packet);
                ControllerInformation.SlaveAddress = Address;
                ControllerInformation.HardwareRevision = DeviceInfoUnpacker.GetHardwareRevision(receivedPacket.Packet);
                ControllerInformation.DeviceName = DeviceInfoUnpacker.GetDeviceName(receivedPacket.Packet);
                //Assume the device is connected if a response is being received.
                if (ConnectionStatusChanged != null)
                    ConnectionStatusChanged.Invoke(this,true);
            }

            // Any packet delivered here, whatever its source or type, counts as activity for
            // CheckTimeout.
            LastReceived = DateTime.Now;
            if(PacketReceived!=null)
                PacketReceived.Invoke(this,e);
        }

        public void CheckTimeout()
        {
            // Example: timeout 5 s, last packet at t=0, check at t=6 s; 6 s > 5 s, so the device
            // is reported disconnected. Resetting LastReceived to MinValue makes later checks skip
            // both branches, so the event fires once per silence until the next packet arrives.
            if (LastReceived != _dateTime.MinValue && _timeout != TimeSpan.Zero && _dateTime.Now.Subtract(LastReceived) > _timeout)
            {
                _logger.DebugFormat("TIMEOUT: Device {0} timed out. Changing connection status to Not Connected.", Address);
                LastReceived = _dateTime.MinValue;
                TimedOut = true;

                if (ConnectionStatusChanged != null)
                    ConnectionStatusChanged.Invoke(this,false);
            }
            else if (LastReceived != _dateTime.MinValue)
            {
                // Cleared only once a packet has arrived since the last timeout.
                TimedOut = false;
            }
        }

        /// <summary>
        /// Reports the device disconnected at once without touching TimedOut or LastReceived, so a
        /// later CheckTimeout can still raise its own disconnect.
        /// </summary>
        public void TimeoutSlaveDeviceConnection()
        {
            if (ConnectionStatusChanged != null)
                ConnectionStatusChanged.Invoke(this, false);

        }

        public void Close()
        {

        }

        public Task CloseAsync()
        {
            throw new NotSupportedException();
        }
    }
}
