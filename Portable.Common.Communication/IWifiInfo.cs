/*
 * Read-only view of Wi-Fi state: whether it is enabled and the connected SSID.
 */
namespace Portable.Common.Communication
{
    public interface IWifiInfo
    {
        string ConnectedSSID { get; }
        bool WifiEnabled { get; }
    }
}
