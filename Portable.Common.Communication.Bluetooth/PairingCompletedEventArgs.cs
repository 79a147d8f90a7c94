/*
 * Declares Bluetooth link states and the event data that reports whether pairing succeeded, with a
 * numeric result.
 */
using System;

namespace Portable.Common.Communication.Bluetooth
{
    public enum BluetoothState
    {
        PairingRequired,
        Pairing,
        ConfirmingKey,
        Connected,
        Disconnected
    }

    public class PairingCompletedEventArgs : EventArgs
    {
        public bool Succeeded { get; set; }
        public uint Result { get; set; }
     }
}
