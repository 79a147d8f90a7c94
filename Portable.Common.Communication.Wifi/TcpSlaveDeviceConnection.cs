/*
 * Adapts SlaveDeviceConnection for TCP by passing the master connection, logger, slave address,
 * timeout and clock to the base constructor; it adds no behavior.
 */
using System;
using Portable.Common.Tools;

namespace Portable.Common.Communication.Wifi
{
    public class TcpSlaveDeviceConnection : SlaveDeviceConnection
    {
        public TcpSlaveDeviceConnection(IDeviceConnection masterConnection, ILogProvider logProvider, byte slaveAddress, TimeSpan? timeout, IDateTimeProvider dateTime)
            : base(logProvider, masterConnection, slaveAddress, timeout, dateTime)
        {
        }
    }
}
