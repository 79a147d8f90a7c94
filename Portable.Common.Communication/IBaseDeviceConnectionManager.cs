/*
 * Start and stop contract for a component that announces updates to its list of connected device
 * connections.
 */
using System;
using System.Collections.Generic;
using Common.Logging;

namespace Portable.Common.Communication
{
    public interface IBaseDeviceConnectionManager
    {
        event EventHandler<IList<IDeviceConnection>> ConnectedDevicesUpdated;
        void Start();
        void Stop();
    }
}
