/*
 * Address and port of one expected device; entries with a null Address are skipped.
 */
namespace Portable.Common.Communication
{
    public class TcpDeviceConnectionInfo
    {
        public string Address { get; set; }
        public int Port { get; set; }
    }
}
