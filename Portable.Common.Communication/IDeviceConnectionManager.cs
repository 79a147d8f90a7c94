/*
 * Extends the base manager with the current connected-device list and a lookup of a connection
 * from its controller information.
 */
using Portable.Common.Tools;
using Portable.SolreRex.Parameters;

namespace Portable.Common.Communication
{
    public interface IDeviceConnectionManager: IBaseDeviceConnectionManager
    {
        ConcurrentList<IDeviceConnection> ConnectedDevices { get; }
        IDeviceConnection GetDeviceConnection(PelsalixController deviceInfo);
    }
}
