using System;
using System.Collections.Generic;
using Portable.Common.Background;
using Portable.Common.Tools;

namespace Portable.Common.Communication.Wifi
{
    /// <summary>
    /// Runs device enumeration periodically and forwards connected-device changes.
    /// </summary>
    public class TcpDeviceConnectionManager : IBaseDeviceConnectionManager
    {
        private global::Common.Logging.ILog _logger;
        private readonly IBackgroundPoll _poller;

        private TcpDeviceEnumerator _enumerator;

        public event EventHandler<IList<IDeviceConnection>> ConnectedDevicesUpdated;

        public TcpDeviceConnectionManager(ILogProvider logProvider, ISocketFactory socketFactory, List<TcpDeviceConnectionInfo> expectedDevicesInfo, IBackgroundPollFactory backgroundPollFactory)
        {
            _logger = logProvider.GetLogger<TcpDeviceConnectionManager>();

            // The value 4000 is passed to GetNewBackgroundPoll when creating the enumeration
            // poller.
            _poller = backgroundPollFactory.GetNewBackgroundPoll(4000);
            _poller.PollMethod = this.RunEnumerator;

            // Create a new TCP device enumerator
            _enumerator = new TcpDeviceEnumerator(logProvider, socketFactory, expectedDevicesInfo, backgroundPollFactory);

            // Hook up to it's ConnectedDevicesUpdated event so we can react to the connected device list being changed
            _enumerator.ConnectedDevicesUpdated += _enumerator_ConnectedDevicesUpdated;

            // Polling starts in the constructor, so Start is needed only after Stop.
            _poller.StartPolling();
        }

        /// <summary>
        /// Each poll reconnects missing devices and resends the device info request.
        /// </summary>
        public bool RunEnumerator()
        {
            return _enumerator.StartEnumeration();
        }

        void _enumerator_ConnectedDevicesUpdated(object sender, IList<IDeviceConnection> connectedDevices)
        {
            //Notify anyone who cares that the list of connected devices has changed
            ConnectedDevicesUpdated?.Invoke(this, connectedDevices);
        }

        public void Start()
        {
            _poller.StartPolling();
        }

        public void Stop()
        {
            _poller.StopPolling();
        }
    }
}
