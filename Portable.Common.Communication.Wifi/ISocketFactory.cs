/*
 * Supplies new TCP sockets; the enumerator asks for one on each reconnect.
 */
namespace Portable.Common.Communication.Wifi
{
    public interface ISocketFactory
    {
        ISocket GetTcpSocket();
    }
}
