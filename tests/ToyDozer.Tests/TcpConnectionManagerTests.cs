/*
 * Runs a DeviceConnectionManager against simulated dozers served over local TCP. The test checks
 * that it finds a master and the slave behind it, picks up a controller whose port starts
 * listening later, and drops devices once their dozer goes silent. The manager polls in the
 * background, so the test waits on conditions with a 30-second limit rather than fixed delays.
 * Stop is called in finally so polling ends even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Portable.Common.Background;
using Portable.Common.Communication;
using Portable.ConnectionManager;
using Portable.SolreRex.Parameters;
using SimulatedDozer;
using TcpConnectionExample;
using Xunit;
using Dozer = SimulatedDozer.SimulatedDozer;

namespace ToyDozer.Tests
{
    /// <summary>The Wi-Fi connection manager finds, tracks and drops TCP controllers.</summary>
    public class TcpConnectionManagerTests
    {
        static void WaitFor(Func<bool> condition)
        {
            Wait.For(condition, 30);
        }

        /// <summary>
        /// Port 0 lets the system pick a free port; the listener is stopped at once so a later
        /// TcpTransport can bind that port.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ControllersAndSlavesAreTrackedRetriedAndDroppedWhenSilent()
        {
            var dozer = new Dozer(0, 1001, 0x00010002, "DZ-0001", 1, "Toy Dozer");
            dozer.Slaves.Add(new Dozer(1, 2001, 0x00010000, "DZ-0001-S1", 1, "Dozer Slave"));
            // The transport serves the dozer and its slave, and its Port is where the manager is
            // pointed.
            using var transport = new TcpTransport(dozer, 0);
            var latePort = FreePort();

            // The list holds an entry with no address, a port with nothing listening yet, and the
            // live transport; only the last is expected to connect at first.
            var manager = new DeviceConnectionManager(new LogProvider(), new SocketFactory(), new List<TcpDeviceConnectionInfo>
            {
                new TcpDeviceConnectionInfo { Address = null, Port = 1 },
                new TcpDeviceConnectionInfo { Address = "127.0.0.1", Port = latePort },
                new TcpDeviceConnectionInfo { Address = "127.0.0.1", Port = transport.Port },
            }, new BackgroundPollFactory());
            var updates = new List<int>();
            // The handler may run on a poll thread while the test reads the list, so both sides
            // take the lock.
            manager.ConnectedDevicesUpdated += (s, devices) => { lock (updates) updates.Add(devices.Count); };
            manager.Start();
            try
            {
                // One TCP entry yields two devices: the master at address 0 and the slave at
                // address 1 behind it.
                WaitFor(() => manager.ConnectedDevices.Count == 2);
                var master = manager.ConnectedDevices.Single(d => d.Address == 0);
                var slave = manager.ConnectedDevices.Single(d => d.Address == 1);
                // Serial numbers keep their NUL padding, so the check matches the prefix up to the
                // first NUL.
                Assert.StartsWith("DZ-0001\0", master.ControllerInformation.SerialNumber);
                Assert.Equal(1001u, master.ControllerInformation.SoftwarePartNumber);
                Assert.Equal(0x00010002u, master.ControllerInformation.SoftwareVersion);
                Assert.Equal("Toy Dozer", master.ControllerInformation.GetDeviceNameForDisplay().Trim());
                Assert.StartsWith("DZ-0001-S1\0", slave.ControllerInformation.SerialNumber);
                Assert.Equal(2001u, slave.ControllerInformation.SoftwarePartNumber);
                Assert.IsAssignableFrom<SlaveDeviceConnection>(slave);
                Assert.Same(slave, manager.GetDeviceConnection(new PelsalixController { SerialNumber = slave.ControllerInformation.SerialNumber }));
                Assert.Same(master, manager.GetDeviceConnection(new PelsalixController { SerialNumber = master.ControllerInformation.SerialNumber }));
                // The name array is cloned, so this match compares contents rather than the same
                // array instance.
                Assert.Same(slave, manager.GetDeviceConnection(new PelsalixController { DeviceName = (byte[])slave.ControllerInformation.DeviceName.Clone() }));

                // The controller that could not be reached is tried again on the next pass.
                using var late = new TcpTransport(new Dozer(0, 3001, 1, "DZ-0002", 1, "Late Dozer"), latePort);
                // The count reaches 3 only when the late entry connects while the first two are
                // still held.
                WaitFor(() => manager.ConnectedDevices.Count == 3);

                // Powering the dozer off drops both the master and its slave, leaving only the
                // late dozer.
                dozer.PoweredOn = false;
                WaitFor(() => manager.ConnectedDevices.Count == 1);
                // Opened again on the next pass, the silent dozer stays timed out.
                WaitFor(() => master.IsOpened);
                // This gives the reopened connection time to hear from the dozer; it gets nothing,
                // so both connections stay timed out.
                Thread.Sleep(300);
                Assert.True(master.TimedOut);
                Assert.True(slave.TimedOut);
                Assert.Equal(3001u, manager.ConnectedDevices.Single().ControllerInformation.SoftwarePartNumber);
                // The last count announced matches the one device left.
                lock (updates) Assert.Equal(1, updates.Last());
            }
            finally
            {
                manager.Stop();
            }
        }
    }
}
