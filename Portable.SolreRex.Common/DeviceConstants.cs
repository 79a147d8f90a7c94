namespace Portable.SolreRex.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    public static class DeviceConstants
    {
        /// <summary>
        /// Initial packet id version 1
        /// </summary>
        public const byte PacketId0Version1 = (byte)'B';

        /// <summary>
        /// Initial packet id version 2
        /// </summary>
        public const byte PacketId0Version2 = (byte)'C';

        /// <summary>
        /// Second packet id
        /// </summary>
        public const byte PacketId1 = (byte)'P';

        /// <summary>
        /// Master node address
        /// </summary>
        public const byte MasterNodeAddress = 0x00;

        /// <summary>
        /// Sent as the poll byte of a device info request: non-zero, so the slaves on the bus
        /// answer too
        /// </summary>
        public const byte SharedSlaveAddress = 0xFF;

        /// <summary>
        /// Application sector 1
        /// </summary>
        public const byte ApplicationSector1 = 0x04;

        /// <summary>
        /// Application sector 2
        /// </summary>
        public const byte ApplicationSector2 = 0x05;

        public static readonly byte[] LockSequence = { 0x00, 0x00, 0x00, 0x00, 0xFF, 0xFF, 0xFF, 0xFF };
        public static readonly byte[] UsbLockKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        public static readonly byte[] ConnectKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Must stay declared above DateTimeParameterId. Static initializers run in textual order,
        /// so placing it below would make that value 0xFFFF.
        /// </summary>
        public static ushort NumberOfReservedParameters = 5000;
        /// <summary>
        /// Computed once at type initialization, e.g. 0xFFFF - 5000 = 60535. Assigning
        /// NumberOfReservedParameters later does not update it.
        /// </summary>
        public static ushort DateTimeParameterId = ((ushort)(0xFFFF - NumberOfReservedParameters));
    }
}
