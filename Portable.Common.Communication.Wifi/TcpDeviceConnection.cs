/*
 * Runs one TCP link to a controller. A background poller calls Receiver, which checks slave and
 * link timeouts, drains every pending socket byte, builds packets one byte at a time and
 * dispatches each complete one. Packets from this connection's own Address go to ReceivePacket,
 * which raises PacketReceived and, for Status packets, refreshes ControllerInformation and reports
 * the link as connected. Packets from other addresses go to the first registered filter that
 * accepts them, or else raise UnroutedPacketReceived. Receiver returns false without reading while
 * the socket is not connected, so polling does nothing until Open succeeds.
 */
using Portable.Common.Background;
using Portable.Common.Tools;
using Portable.SolreRex;
using Portable.SolreRex.Common;
using Portable.SolreRex.Parameters;
using Portable.SolreRex.Serialize;
using System;
using System.Collections.Generic;

namespace Portable.Common.Communication.Wifi
{
    public class TcpDeviceConnection : IDeviceConnection, IDisposable
    {
        private ISocket _socket;
        private readonly IBackgroundPoll _poller;
        /// <summary>
        /// A partly built packet lives here between polls, so a packet split across two reads is
        /// continued on the next call.
        /// </summary>
        private ReceivedPacket _currentPacket;
        private readonly string _ip;
        private readonly int _port;
        private readonly TimeSpan _timeout;
        private readonly IDateTimeProvider _dateTime;
        /// <summary>
        /// Time of the last packet from this connection's own Address. The provider's MinValue
        /// means no packet since construction or since the last timeout, and it turns the timeout
        /// check off.
        /// </summary>
        private DateTime _lastReceived;
        private bool _disposed = false;

        private readonly ILogProvider _logProvider;
        private global::Common.Logging.ILog _logger;

        /// <summary>
        /// Routes packets from other addresses. It is keyed by filter, so registering the same
        /// filter twice throws from Dictionary.Add.
        /// </summary>
        private Dictionary<IPacketFilter, IDeviceConnection> _filters;
        private bool _timedOut;

        public event PacketReceivedEventHandler UnroutedPacketReceived;

        public TcpDeviceConnection(
            ILogProvider logProvider,
            ISocket socket,
            IBackgroundPoll poller,
            string ip,
            int port,
            TimeSpan? timeout,
            IDateTimeProvider dateTime)
        {
            _logProvider = logProvider;
            _logger = _logProvider.GetLogger<TcpDeviceConnection>();

            _socket = socket;

            _poller = poller;
            // The poller drives Receiver, but nothing runs until StartReceiver starts polling.
            _poller.PollMethod = this.Receiver;

            ControllerInformation = new PelsalixController();
            _currentPacket = null;
            _filters = new Dictionary<IPacketFilter, IDeviceConnection>();

            _ip = ip;
            _port = port;
            _disposed = false;


            // A null timeout becomes TimeSpan.Zero, which Receiver treats as having no link
            // timeout.
            if (timeout == null)
            {
                _timeout = TimeSpan.Zero;
            }
            else
            {
                _timeout = (TimeSpan)timeout;
            }

            _dateTime = dateTime;
            _lastReceived = _dateTime.MinValue;

            // The socket's own rule decides validity, and an invalid address makes construction
            // fail with ArgumentException.
            if (!_socket.CheckIPValid(ip))
            {
                throw new ArgumentException("IP is not valid:" + ip);
            }
        }

        public bool IsOpened
        {
            get { return _socket.Connected; }
        }

        public bool TimedOut
        {
            get { return _timedOut; }
            set
            {
                if (_timedOut == value) return;
                _timedOut = value;
            }
        }

        public event PacketReceivedEventHandler PacketReceived;
        public event EventHandler<bool> ConnectionStatusChanged;
        public event EventHandler<bool> ConnectAttemptTimedOut;

        public PelsalixController ControllerInformation { get; set; }
        public byte Address { get; set; }

        public bool Send(byte[] data)
        {
            if (_socket == null)
            {
                return false;
            }

            if (!_socket.Connected)
            {
                return false;
            }
            // Returns true only when the socket reports the whole array sent in one call. A
            // partial send returns false and is not retried.
            return _socket.Send(data, data.Length) == data.Length;
        }

        public bool Read(byte[] data)
        {
            throw new NotSupportedException();
        }

        /// <summary>  
        /// Sends a packet through the connection  
        /// </summary>  
        /// <param name="data">Packet to be issued</param>  
        /// <returns>True on success</returns>  
        public bool Send(Packet data)
        {
            if (_socket == null)
            {
                return false;
            }

            if (!_socket.Connected)
            {
                return false;
            }

            // Only the complete portion of the packet's buffer is sent, and success compares the
            // sent count against that segment's length, not the array's length.
            var completePortion = data.GetCompletePortion();

            var count = _socket.Send(completePortion.Array, completePortion.Count);
            if (data.Type == PacketType.DeviceInformation)
            {
                _logger.Trace("DeviceInfoRequest Packet Send!");
            }

            return count == completePortion.Count;
        }

        /// <summary>  
        /// Starts to listen port  
        /// </summary>  
        public void StartReceiver()
        {
            _poller.StartPolling();
        }

        public System.Threading.Tasks.Task<bool> OpenAsync(params object[] args)
        {
            throw new NotSupportedException();
        }

        /// <summary>  
        /// Opens connection  
        /// </summary>  
        public bool Open(params object[] args)
        {
            // Exceptions from ConnectIP are not caught here; the enumerator catches
            // InvalidOperationException. The return value is the socket's state right after the
            // attempt.
            _socket.ConnectIP(_ip, _port);
            return _socket.Connected;
        }

        public System.Threading.Tasks.Task CloseAsync()
        {
            throw new NotSupportedException();
        }

        /// <summary>  
        /// Closes connection, closes port  
        /// </summary>  
        public void Close()
        {
            _socket.Close();
        }

        /// <summary>  
        /// Locks the IDeviceConnection to prevent the device from switching back to USB  
        /// </summary>  
        public void LockBus()
        {
            Send(DeviceConstants.UsbLockKey);
        }

        /// <summary>  
        /// Registers a packet filter to route packets based on a predicate  
        /// </summary>  
        /// <param name="filter">Filter to use for evaluating packets</param>  
        /// <param name="receiver">Receiver to use for packets matching the filter</param>  
        public void RegisterFilter(IPacketFilter filter, IDeviceConnection receiver)
        {
            _filters.Add(filter, receiver);
        }

        /// <summary>  
        /// Unregisters a previously registered packet filter  
        /// </summary>  
        /// <param name="filter">Filter to remove</param>  
        public void UnregisterFilter(IPacketFilter filter)
        {
            // Removing a filter that was never registered does nothing.
            _filters.Remove(filter);
        }

        /// <summary>  
        /// Handles a received packet, this will raise PacketReceived and update  
        /// the controller information from device info packets  
        /// </summary>  
        /// <param name="packet">Packet that was received</param>  
        public void ReceivePacket(ReceivedPacket packet)
        {
            if (packet == null) throw new ArgumentNullException("packet");

            // Subscribers see every own-address packet, whatever its type.
            if (PacketReceived != null)
            {
                PacketReceived(this, new PacketReceivedEventArgs(packet));
            }

            // Only Status packets from this connection's own Address refresh the device details
            // and signal connected. Other packet types only raise PacketReceived.
            if (packet.Packet.SourceAddress == Address && packet.Packet.Type == PacketType.Status)
            {
                ControllerInformation.SlaveAddress = Address;
                ControllerInformation.SerialNumber = DeviceInfoUnpacker.GetSerialNumber(packet.Packet);
                ControllerInformation.SoftwarePartNumber = DeviceInfoUnpacker.GetSoftwarePartNumber(packet.Packet);
                ControllerInformation.SoftwareVersion = DeviceInfoUnpacker.GetSoftwareVersion(packet.Packet);
                ControllerInformation.DeviceName = DeviceInfoUnpacker.GetDeviceName(packet.Packet);
                ControllerInformation.HardwareRevision = DeviceInfoUnpacker.GetHardwareRevision(packet.Packet);

                _logger.DebugFormat(
                    "DeviceInfoRequest Packet Received! Address:{0}, SerialNumber:{1}, SoftwarePartNumber{2}, SoftwareVersion:{3}",
                    ControllerInformation.SlaveAddress,
                    ControllerInformation.SerialNumber,
                    ControllerInformation.SoftwarePartNumber,
                    ControllerInformation.SoftwareVersion
                );

                // This fires on every such Status packet, not just the first, and the enumerator
                // ignores repeats for a device it already lists.
                if (ConnectionStatusChanged != null)
                    ConnectionStatusChanged(this, true);
            }
        }

        public void UpdateSocket(ISocket socket)
        {
            // Send, Open, Close and Receiver read _socket on each call, so each of them uses the
            // new socket from its next call.
            this._socket = socket;
        }

        /// <summary>
        /// The poll body returns false when disconnected, timed out or with no bytes pending. It
        /// returns true after draining and dispatching the received bytes.
        /// </summary>
        internal bool Receiver()
        {
            if (_socket == null)
            {
                return false;
            }

            if (!_socket.Connected)
            {
                return false;
            }

            //Request all of the slowResponseConnections for their responses so we can check timeout
            foreach (var filter in _filters)
            {
                // Every slave connection behind a filter checks its own timeout on each poll, even
                // when no bytes arrive.
                if (filter.Value is SlaveDeviceConnection slaveConnection)
                {
                    slaveConnection.CheckTimeout();
                }
            }

            // Example: with a 5 s timeout and the last own-address packet at t=0, a poll at t=6 s
            // finds 6 > 5. It marks TimedOut, clears _lastReceived so the disconnect fires only
            // once, raises ConnectionStatusChanged(false) and skips reading.
            if (_lastReceived != _dateTime.MinValue && _timeout != TimeSpan.Zero)
            {
                if ((_dateTime.Now.Subtract(_lastReceived)) > _timeout)
                {
                    _logger.DebugFormat("TIMEOUT: Device {0} timed out. Changing connection status to Not Connected.", Address);
                    _lastReceived = _dateTime.MinValue;
                    TimedOut = true;

                    if (ConnectionStatusChanged != null)
                    {
                        ConnectionStatusChanged(this, false);
                    }
                    return false;
                }
            }

            // Reached only when no timeout fired; TimedOut clears once a packet has arrived since
            // the last timeout.
            if (_lastReceived != _dateTime.MinValue)
            {
                TimedOut = false;
            }

            // With no pending bytes nothing is read, and any partly built packet is kept for
            // later.
            if (_socket.Available == 0)
            {
                return false;
            }

            var receiveData = new TcpReceiveData();

            // Bytes are read one at a time into rxBuffer. The index wraps from 3999 to 0, so past
            // 4000 bytes in one poll the later bytes overwrite the start.
            while (_socket.Available > 0)
            {
                receiveData.bytesRead = _socket.Receive(receiveData.buffer, 1);
                if(receiveData.bytesRead == 1)
                {
                    receiveData.rxBuffer[receiveData.bufCounter] = receiveData.buffer[0];
                    receiveData.bufCounter = (ushort)((receiveData.bufCounter + 1) % 4000);
                }
                else
                {
                    // If Receive returns anything but 1 while bytes are reported available, the
                    // exception escapes the poll.
                    throw new InvalidOperationException("read unexpected number of bytes: " + receiveData.bytesRead);
                }
            }

            // Trims rxBuffer to bufCounter bytes, so the loop below sees only the bytes received
            // in this poll.
            receiveData.FitBufferToData();

            foreach (byte rxByte in receiveData.rxBuffer)
            {
                if (_currentPacket == null)
                {
                    _currentPacket = new ReceivedPacket();
                }

                _currentPacket.Packet.Append(rxByte);
                _currentPacket.Packet.ValidateAndReset();

                // Once a packet is complete it is dispatched and _currentPacket is cleared, so the
                // next byte starts a new packet.
                if (_currentPacket.Packet.IsComplete)
                {
                    _currentPacket.ReceiveComplete();
                    _logger.DebugFormat("Packet received from the address {0}.", _currentPacket.Packet.SourceAddress);
                    if (_currentPacket.Packet.SourceAddress != Address)
                    {
                        bool routed = false;
                        // Filters are tried in dictionary order, and only the first match gets the
                        // packet.
                        foreach (KeyValuePair<IPacketFilter, IDeviceConnection> filter in _filters)
                        {
                            if (filter.Key.Apply(_currentPacket.Packet))
                            {
                                filter.Value.ReceivePacket(_currentPacket);
                                routed = true;
                                break;
                            }
                        }
                        if(!routed)
                            ProcessUnroutedPacket(_currentPacket);
                    }
                    else
                    {
                        // Only own-address packets refresh _lastReceived, so traffic routed to
                        // slaves does not keep this link from timing out.
                        _lastReceived = _dateTime.Now;
                        ReceivePacket(_currentPacket);
                    }

                    // start the next packet
                    _currentPacket = null;
                }
            }

            return true;
        }

        void ProcessUnroutedPacket(ReceivedPacket recievedPacket)
        {
            _logger.Trace("UnroutedPacketReceived Packet Received!");

            UnroutedPacketReceived?.Invoke(this, new PacketReceivedEventArgs(recievedPacket));
        }

        public SlaveDeviceConnection CreateSlaveConnection(byte slaveAddress)
        {
            // The slave shares this connection's timeout and clock and uses this instance as its
            // master.
            return new TcpSlaveDeviceConnection(this, this._logProvider, slaveAddress, _timeout, _dateTime);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Marks the instance disposed once; repeated calls, or calls with disposing false,
            // change nothing.
            if (disposing && !_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
    }
}
