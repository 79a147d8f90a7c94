namespace Portable.SolreRex
{
    /// <summary>
    /// The packet type byte at offset 3 of the header.
    /// </summary>
    public enum PacketType : byte
    {
        CryptographicConnect = 0x01,
        DeviceInformation = 0x02,
        Status = 0x03,
        Disconnect = 0x04,
        ParameterRead = 0x05,
        ParameterReadResponse = 0x06,
        ParameterSet = 0x07,
        ParameterSetResponse = 0x08,
        ProgrammingData = 0x09,
        ProgrammingDone = 0x0A,
        Reboot = 0x0B,
        SectorErase = 0x0C,
    }
}
