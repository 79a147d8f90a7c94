/*
 * Runs a simulated dozer with one slave behind a loopback TCP transport, points a
 * DeviceConnectionManager at that port and prints each device list it reports. The script waits
 * until two devices are listed, switches the dozer off, and waits for the list to empty before
 * stopping the manager. Each wait gives up with a TimeoutException after 30 seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Portable.Common.Background;
using Portable.Common.Communication;
using Portable.ConnectionManager;
using SimulatedDozer;
using TcpConnectionExample;

// A simulated dozer with one slave on a free loopback port.
var dozer = new SimulatedDozer.SimulatedDozer(0, 1001, 0x00010002, "DZ-0001", 1, "Toy Dozer");
dozer.Slaves.Add(new SimulatedDozer.SimulatedDozer(1, 2001, 0x00010000, "DZ-0001-S1", 1, "Dozer Slave"));
using var transport = new TcpTransport(dozer, 0);

var manager = new DeviceConnectionManager(new LogProvider(), new SocketFactory(),
    new List<TcpDeviceConnectionInfo> { new TcpDeviceConnectionInfo { Address = "127.0.0.1", Port = transport.Port } },
    new BackgroundPollFactory());

// Starting at -1 means neither wait can pass before the first report arrives.
var count = -1;
manager.ConnectedDevicesUpdated += (sender, devices) =>
{
    Console.WriteLine($"ConnectedDevicesUpdated: {devices.Count} device(s)");
    foreach (var device in devices.ToList())
    {
        var info = device.ControllerInformation;
        // The serial is cut at its first NUL character in case the field is padded with NULs. A
        // null serial prints as empty.
        Console.WriteLine($"  address {device.Address}, serial {info.SerialNumber?.Split('\0')[0]}, part {info.SoftwarePartNumber}, version 0x{info.SoftwareVersion:X8}, name {info.GetDeviceNameForDisplay().Trim()}");
    }
    count = devices.Count;
};

manager.Start();
WaitFor(() => count == 2, "both devices");
Console.WriteLine("Switching the dozer off");
dozer.PoweredOn = false;
WaitFor(() => count == 0, "the devices to be dropped");
manager.Stop();
Console.WriteLine("Stopped");

static void WaitFor(Func<bool> condition, string what)
{
    var deadline = DateTime.Now.AddSeconds(30);
    while (!condition())
    {
        if (DateTime.Now > deadline) throw new TimeoutException("Gave up waiting for " + what);
        Thread.Sleep(50);
    }
}
