/*
 * Contract for a link to one device: sending and reading raw bytes or Packets, synchronous and
 * async open and close, starting a receiver, locking the bus, and registering packet filters
 * together with a receiving connection. Events report received packets, connection status changes
 * and timed-out connect attempts. SlaveDeviceConnection implements it by passing traffic through
 * to a master connection.
 */
using System;
using System.Threading.Tasks;
using Common.Logging;
using Portable.Common.Tools;
using Portable.SolreRex;
using Portable.SolreRex.Parameters;

namespace Portable.Common.Communication
{
    public interface IDeviceConnection:IDisposable
    {
        event PacketReceivedEventHandler PacketReceived;
        event EventHandler<bool> ConnectionStatusChanged;

        event EventHandler<bool> ConnectAttemptTimedOut;
        PelsalixController ControllerInformation { get; set; }
        byte Address { get; set; }
        bool Send(byte[] data);
        bool Read(byte[] data);
        bool Send(Packet data);
        void StartReceiver();
        bool Open(params object[] args);
        Task<bool> OpenAsync(params object[] args);
        void Close();
        Task CloseAsync();
        void LockBus();
        void RegisterFilter(IPacketFilter filter, IDeviceConnection receiver);
        void UnregisterFilter(IPacketFilter filter);
        /// <summary>
        /// Entry point for packets handed to this connection from outside; SlaveDeviceConnection
        /// raises PacketReceived from here.
        /// </summary>
        void ReceivePacket(ReceivedPacket packet);
        bool IsOpened { get; }
        bool TimedOut { get; }
    }

    /// <summary>
    /// Fires any time a packet is received on the port.
    /// </summary>
    public delegate void PacketReceivedEventHandler(IDeviceConnection device, PacketReceivedEventArgs e);
}
