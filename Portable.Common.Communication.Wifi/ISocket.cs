/*
 * Abstracts a TCP socket for device connections: connecting, byte sends and receives, a
 * pending-byte count and IP validation.
 */
using System;

namespace Portable.Common.Communication.Wifi
{
    public interface ISocket : IDisposable
    {
        void ConnectIP(string address, int port);
        void Close();
        bool Connected { get; }
        int Available { get; }
        int Receive(byte[] buffer, int size);
        int Send(byte[] buffer, int size);
        bool CheckIPValid(string strIP);
    }
}
