/*
 * Keeps a list of device connections in step with the one reported by a TCP connection manager
 * that it creates and owns, and passes each change on to its own subscribers. Start and Stop go
 * straight to that inner manager. Lookups search the kept list by serial number, then device name,
 * then software part number.
 */
namespace Portable.ConnectionManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::Common.Logging;
    using Portable.Common.Background;
    using Portable.Common.Communication;
    using Portable.Common.Communication.Wifi;
    using Portable.Common.Tools;
    using Portable.SolreRex.Parameters;

    /// <summary>
    /// The device connection manager manages the current device connections reported by the
    /// underlying TCP device connection manager, and notifies subscribers when the set of
    /// connected devices changes.
    /// </summary>
    public class DeviceConnectionManager : IDeviceConnectionManager
    {
        private ILog _logger;

        /// <summary>
        /// The aggregate set of current device connections.
        /// </summary>
        public ConcurrentList<IDeviceConnection> ConnectedDevices { get; private set; }

        private TcpDeviceConnectionManager tcpDeviceConnectionManager;

        public event EventHandler<IList<IDeviceConnection>> ConnectedDevicesUpdated;

        public DeviceConnectionManager(
            ILogProvider logProvider, 
            ISocketFactory socketFactory, 
            List<TcpDeviceConnectionInfo> expectedDevices,
            IBackgroundPollFactory backgroundPollFactory)
        {
            ConnectedDevices = new ConcurrentList<IDeviceConnection>();

            _logger = logProvider.GetLogger<DeviceConnectionManager>();

            this.tcpDeviceConnectionManager
                = new TcpDeviceConnectionManager(logProvider, socketFactory, expectedDevices, backgroundPollFactory);

            // Without this subscription ConnectedDevices would stay empty, because it is filled
            // only by the handler below.
            this.tcpDeviceConnectionManager.ConnectedDevicesUpdated += TcpDeviceConnectionManager_ConnectedDevicesUpdated;
        }

        private void TcpDeviceConnectionManager_ConnectedDevicesUpdated(object sender, IList<IDeviceConnection> connectedDevices)
        {
            // Adding before removing makes the list match the reported set while existing entries
            // keep their order: held {A,B}, reported {B,C}, add C gives {A,B,C}, remove A gives
            // {B,C}.
            this.ConnectedDevices.AddRange(connectedDevices.Where(x => !this.ConnectedDevices.Contains(x)));
            this.ConnectedDevices.RemoveAll(x => !connectedDevices.Contains(x));

            // invoke the connected device update event for any subscribers.
            ConnectedDevicesUpdated?.Invoke(this, this.ConnectedDevices);
        }

        public void Start()
        {
            this.tcpDeviceConnectionManager.Start();
        }

        public void Stop()
        {
            this.tcpDeviceConnectionManager.Stop();
        }
        

        public IDeviceConnection GetDeviceConnection(PelsalixController deviceInfo)
        {
            // The criteria are tried in order and the first match wins, so a serial-number match
            // beats a name match. If nothing matches, the result is null. Device names are
            // compared structurally, so arrays with equal elements count as equal.
            return this.ConnectedDevices.FirstOrDefault(x => x.ControllerInformation.SerialNumber == deviceInfo.SerialNumber)
                ?? this.ConnectedDevices.FirstOrDefault(x => System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(x.ControllerInformation.DeviceName, deviceInfo.DeviceName))
                ?? this.ConnectedDevices.FirstOrDefault(x => x.ControllerInformation.SoftwarePartNumber == deviceInfo.SoftwarePartNumber);
        }
    }
}
