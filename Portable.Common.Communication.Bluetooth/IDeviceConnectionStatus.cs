/*
 * Names the states a device connection can be in, including lost and timed out while connecting.
 */
namespace Portable.Common.Communication.Bluetooth
{
    public enum IDeviceConnectionStatus
    {
        Unknown,
        Open, Closed, Lost, TimedOutOnConnect
    }
}
