/*
 * Reserved parameter ids as ushort values, counted up from RESERVED_PARAM_FIRST, which
 * PARAM_RTC_TIME shares.
 */
namespace Portable.SolreRex.Parameters {
    public enum ReservedParameters : ushort {
        RESERVED_PARAM_FIRST = 0xeC77,
        PARAM_RTC_TIME = RESERVED_PARAM_FIRST,
        PARAM_SYSTEM_ID = 0xeC78,
        PARAM_BLUETOOTH_PAIRING_KEY = 0xeC79,
        PARAM_BLUETOOTH_DEVICE_ID = 0xeC7A
    }
}
