/*
 * Contract for checking and prompting to enable Bluetooth, and for storing, reading and clearing a
 * device id and a last connection id, whose getters are nullable.
 */
using System;
using System.Threading.Tasks;

namespace Portable.Common.Communication.Bluetooth
{
    public interface IBluetoothUtility
    {
        bool IsEnabled();
        Task<bool> ShowEnablePrompt();

        ulong? GetDeviceId();
        bool SaveDeviceId(ulong deviceId);

        Guid? GetLastConnectionId();
        bool SaveConnectionId(Guid connectionId);
        void ClearConnectionID();
    }
}
