/*
 * Contract for discovering devices: StartEnumeration reports success as a bool, and the resulting
 * connections are exposed and announced through an event.
 */
using System;
using System.Collections.Generic;
using Portable.Common.Tools;

namespace Portable.Common.Communication
{
    public interface IDeviceEnumerator
    {
        event EventHandler<IList<IDeviceConnection>> ConnectedDevicesUpdated;
        ConcurrentList<IDeviceConnection> ConnectedDevices { get; }
        bool StartEnumeration();
    }
}
