/*
 * Adapts System.Net.Sockets and Common.Logging to the connection manager's interfaces. The factory
 * hands out a new IPv4 TCP socket on each call. Each member of TcpSocket passes through to the
 * wrapped Socket, and the log provider returns Common.Logging loggers.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Common.Logging;
using Portable.Common.Communication.Wifi;
using Portable.Common.Tools;

namespace TcpConnectionExample
{
    /// <summary>The caller's sockets for the connection manager, over System.Net.Sockets.</summary>
    public class SocketFactory : ISocketFactory
    {
        public ISocket GetTcpSocket()
        {
            return new TcpSocket();
        }
    }

    public class TcpSocket : ISocket
    {
        private readonly Socket _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        /// <summary>A failed connect is an InvalidOperationException, as the enumerator expects.</summary>
        public void ConnectIP(string address, int port)
        {
            try
            {
                // IPAddress.Parse takes literal addresses only. A host name throws
                // FormatException, which the catch below does not convert.
                _socket.Connect(IPAddress.Parse(address), port);
            }
            catch (SocketException e)
            {
                throw new InvalidOperationException("Could not connect to " + address + ":" + port, e);
            }
        }

        public void Close() { _socket.Close(); }
        public bool Connected { get { return _socket.Connected; } }
        public int Available { get { return _socket.Available; } }
        /// <summary>
        /// Reads up to size bytes into the start of buffer and returns how many arrived. A blocking
        /// receive returns 0 once the peer has closed the connection.
        /// </summary>
        public int Receive(byte[] buffer, int size) { return _socket.Receive(buffer, 0, size, SocketFlags.None); }
        public int Send(byte[] buffer, int size) { return _socket.Send(buffer, 0, size, SocketFlags.None); }
        public bool CheckIPValid(string strIP) { IPAddress ip; return IPAddress.TryParse(strIP, out ip); }
        public void Dispose() { _socket.Dispose(); }
    }

    /// <summary>Common.Logging's configured loggers (none by default).</summary>
    public class LogProvider : ILogProvider
    {
        public ILog GetLogger<T>() { return LogManager.GetLogger<T>(); }
        public void CloseAndFlush() { }
    }
}
