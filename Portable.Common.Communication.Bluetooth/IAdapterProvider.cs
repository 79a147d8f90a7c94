/*
 * Supplies the Plugin.BLE adapter to its consumers.
 */
using Plugin.BLE.Abstractions.Contracts;

namespace Portable.Common.Communication.Bluetooth
{
    public interface IAdapterProvider
    {
        IAdapter GetAdapter();
    }
}
