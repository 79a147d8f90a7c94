/*
 * Holds UUID strings as constants for a private service, its data and control characteristics, and
 * a notification configuration descriptor.
 */
namespace Portable.Common.Communication.Bluetooth
{
    public class MldpSupport
    {
        public const string MLDP_PRIVATE_SERVICE = @"00035b03-58e6-07dd-021a-08123a000300";
        public const string MLDP_DATA_CHARACTERISTIC = @"00035b03-58e6-07dd-021a-08123a000301";
        public const string MLDP_CONTROL_CHARACTERISTIC = @"00035b03-58e6-07dd-021a-08123a0003ff";
        public const string CHARACTERISTIC_NOTIFICATION_CONFIG = @"00002902-0000-1000-8000-00805f9b34fb";
    }
}
