/*
 * Keeps the list of connected TCP controllers. The constructor builds one TcpDeviceConnection per
 * expected device. StartEnumeration, called again and again by the manager's poller, reopens any
 * that are down and sends each open one a device-info request. Replies come back as events:
 * ConnectionStatusChanged adds a device to ConnectedDevices or removes it, and a packet from an
 * unknown address becomes a slave connection that is registered as a filter on its master.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Portable.Common.Background;
using Portable.Common.Tools;
using Portable.SolreRex;
using Portable.SolreRex.Common;
using Portable.Common.ErrorChecking;

namespace Portable.Common.Communication.Wifi
{
    public class TcpDeviceEnumerator : IDeviceEnumerator
    {
        private global::Common.Logging.ILog _logger;        
        private ISocketFactory _socketFactory;

        /// <summary>
        /// These are the master connections, one per usable info entry. They last as long as the
        /// enumerator, and their sockets are swapped on reconnect.
        /// </summary>
        private IList<TcpDeviceConnection> _expectedDevices;

        public ConcurrentList<IDeviceConnection> ConnectedDevices { get; private set; }

        public event EventHandler<IList<IDeviceConnection>> ConnectedDevicesUpdated;

        /// <summary>
        /// Serializes LocateConnectedDevices runs; the event handlers do not take this lock.
        /// </summary>
        readonly object _lock = new object();

        public TcpDeviceEnumerator(ILogProvider logProvider, ISocketFactory socketFactory, List<TcpDeviceConnectionInfo> expectedDevicesInfo, IBackgroundPollFactory backgroundPollFactory)
        {
            ConnectedDevices = new ConcurrentList<IDeviceConnection>();

            _logger = logProvider.GetLogger<TcpDeviceEnumerator>();

            _socketFactory = socketFactory;

            _expectedDevices = new List<TcpDeviceConnection>();
            foreach (TcpDeviceConnectionInfo expectedDeviceInfo in expectedDevicesInfo)
            {
                // Null entries and entries with a null Address are skipped. An invalid IP throws
                // from the connection constructor and stops the whole enumerator from being built.
                if (expectedDeviceInfo?.Address != null)
                {
                    // Every expected device gets a fixed 5-second link timeout and a system clock
                    // wrapper.
                    TcpDeviceConnection expectedDevice = new TcpDeviceConnection(logProvider, socketFactory.GetTcpSocket(), backgroundPollFactory.GetNewBackgroundPoll(1), expectedDeviceInfo.Address, expectedDeviceInfo.Port, new TimeSpan(0, 0, 5), new DateTimeWrapper());
                    expectedDevice.ConnectionStatusChanged += ExpectedDevice_ConnectionStatusChanged;
                    expectedDevice.UnroutedPacketReceived += ExpectedDevice_UnroutedPacketReceived;
                    _expectedDevices.Add(expectedDevice);
                }
            }
        }

        /// <summary>
        /// Masters and slaves share this handler. It adds a device on true, closes and removes it
        /// on false, and raises ConnectedDevicesUpdated only when membership changed, passing the
        /// live list rather than a copy.
        /// </summary>
        void ExpectedDevice_ConnectionStatusChanged(object sender, bool connected)
        {
            IDeviceConnection deviceConnectionSender = sender as IDeviceConnection;
            bool changed = false;

            if (deviceConnectionSender != null)
            {
                if (connected)
                {
                    if (!ConnectedDevices.Contains(deviceConnectionSender))
                    {
                        _logger.InfoFormat("Adding device {0} to connected devices", deviceConnectionSender.Address);
                        ConnectedDevices.Add(deviceConnectionSender);
                        changed = true;
                    }
                }
                else
                {
                    // Device disconnected
                    if (ConnectedDevices.Contains(deviceConnectionSender))
                    {
                        _logger.InfoFormat("Removing device {0} from connected devices", deviceConnectionSender.Address);
                        deviceConnectionSender.Close();
                        ConnectedDevices.Remove(deviceConnectionSender);
                        changed = true;
                    }
                }

                if (changed)
                {

                    ConnectedDevicesUpdated?.Invoke(this, ConnectedDevices);

                }
            }
        }

        void ExpectedDevice_UnroutedPacketReceived(IDeviceConnection device, PacketReceivedEventArgs e)
        {
            //a board found at another address sent a response
            //we need to create a new IDeviceConnection instance for it now we know it's valid
            
            if(device is TcpDeviceConnection masterDevice)
            {
                _logger.Debug("Creating slave connection instance");
                // A new slave is built for every unrouted packet, and if one already exists for
                // that address the new instance is dropped in its favour. Either way the slave
                // gets the packet, and within this class it joins ConnectedDevices only through
                // the status handler.
                var slaveDevice = masterDevice.CreateSlaveConnection(e.ReceivedPacket.Packet.SourceAddress);
                // Matches by address across the connected slaves, so an existing slave is reused
                // rather than registered again; a master at that address is not a match.
                var existingSlave = ConnectedDevices.OfType<SlaveDeviceConnection>().FirstOrDefault(d => d.Address == slaveDevice.Address);

                if (existingSlave != null)
                {
                    _logger.Debug("Slave device already exists.");
                    slaveDevice = existingSlave;
                }
                else
                {
                    // On first sighting the slave starts polling, is watched for status changes
                    // and is registered as a filter on the master, so packets its filter accepts
                    // reach it directly.
                    _logger.Debug("Starting receiver for the slave device.");
                    slaveDevice.StartReceiver();

                    //Hook up for connection status so it can be removed from the connected device list 
                    //should it loose connection
                    slaveDevice.ConnectionStatusChanged += ExpectedDevice_ConnectionStatusChanged;

                    //The actual connection instance received the packet,
                    //we need to register the new instance to receive packets
                    //that come from this address                    
                    masterDevice.RegisterFilter(slaveDevice.PacketFilter, slaveDevice);
                }

                //finally, pass the packet to the newly created instance
                slaveDevice.ReceivePacket(e.ReceivedPacket);
            }
        }

        public bool StartEnumeration()
        {
            //Open the port if it is not open and send the Device Info Request packet.
            return LocateConnectedDevices();
        }

        private bool LocateConnectedDevices()
        {
            bool result = true;

            lock (_lock)
            {
                foreach (var expectedDevice in _expectedDevices)
                {
                    // Devices not yet listed as connected get a fresh socket on every run, even if
                    // the current one is open; listed devices keep theirs.
                    if (!ConnectedDevices.Contains(expectedDevice))
                    {
                        expectedDevice.UpdateSocket(_socketFactory.GetTcpSocket());
                    }

                    if (!expectedDevice.IsOpened)
                    {
                        // A failed connect that returns without throwing leaves result true; only
                        // an InvalidOperationException or a failed send makes the run return
                        // false. StartReceiver is called after each Open whether the connect
                        // worked or not.
                        try
                        {
                            expectedDevice.Open();
                            expectedDevice.StartReceiver();
                        }
                        catch (InvalidOperationException e)
                        {
                            _logger.Error("Invalid operation on the socket for the expected TCP connection.", e);
                            expectedDevice.UpdateSocket(_socketFactory.GetTcpSocket());
                            result = false;
                        }
                    }
                    // Every open device, listed or not, is sent the request on each run.
                    if (expectedDevice.IsOpened)
                    {
                        if (!expectedDevice.Send(GetDeviceInfoRequestPacket()))
                        {
                            result = false;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a DeviceInformation packet addressed to the shared slave address. It then appends
        /// a CRC-32, seeded with 0xFFFFFFFF and taken over the complete portion before the append,
        /// so the checksum covers the header and address but not itself.
        /// </summary>
        private static Packet GetDeviceInfoRequestPacket()
        {
            // send request device info packet
            Packet requestDeviceInfoPacket = new Packet(PacketType.DeviceInformation);
            requestDeviceInfoPacket.InitializeHeader();
            requestDeviceInfoPacket.Append(DeviceConstants.SharedSlaveAddress);
            requestDeviceInfoPacket.UpdateLength();

            ArraySegment<byte> segment = requestDeviceInfoPacket.GetCompletePortion();
            // The packet must start at index 0 of its backing array; otherwise a general Exception
            // is thrown.
            if (segment.Offset != 0)
            {
                throw new Exception("Buffer not aligned properly");
            }

            byte[] buffer = segment.Array;
            uint crc = 0xFFFFFFFF;

            crc = Crc32.calculate_crc32(crc, ref buffer, segment.Offset, segment.Count);
            requestDeviceInfoPacket.Append(crc);

            return requestDeviceInfoPacket;
        }
    }
}
