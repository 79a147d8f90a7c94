/*
 * Identity record of one controller, serialised with protobuf-net. The ProtoMember numbers are the
 * field tags on the wire, so renumbering one stops old data from matching. The nullable fields
 * tell an absent value from zero. The helpers read DeviceName, a raw byte array.
 */
using System.Linq;
using System.Text;
using ProtoBuf;

namespace Portable.SolreRex.Parameters {
    [ProtoContract]
    public class PelsalixController {
        [ProtoMember(1)]
        public uint? HardwarePartNumber { get; set; }
        [ProtoMember(2)]
        public uint? SoftwarePartNumber { get; set; }
        [ProtoMember(3)]
        public uint? SoftwareVersion { get; set; }
        [ProtoMember(4)]
        public string SerialNumber { get; set; }
        [ProtoMember(5)]
        public byte SlaveAddress { get; set; }
        [ProtoMember(6)]
        public byte[] DeviceName { get; set; }
        [ProtoMember(7)]
        public uint? HardwareRevision { get; set; }

        public bool IsHardwareRevisionAvailable() {
            return HardwareRevision != null;
        }

        /// <summary>
        /// An empty array passes All and so counts as unset, as does an array filled with 0xFF.
        /// </summary>
        public bool IsDeviceNameSet() {
            if (!IsDeviceNameAvailable()) {
                return false;
            }
            return !DeviceName.All(b => b == 0xff);
        }

        public bool IsDeviceNameAvailable() {
            return DeviceName != null;
        }

        /// <summary>
        /// Maps each byte to a char and replaces any byte above 0x7F with a space, so {0x41, 0xFF}
        /// gives "A ". A null name gives an empty string, and zero bytes stay in as '\0'.
        /// </summary>
        public string GetDeviceNameForDisplay() {
            StringBuilder name = new StringBuilder();
            if (DeviceName != null) {
                foreach (var b in DeviceName) {
                    if (b > 0x7f) {
                        name.Append(' ');
                    } else {
                        name.Append((char) b);
                    }
                }
            }
            return name.ToString();
        }
    }
}
