/*
 * Codes for a parameter's value kind, numbered 0 to 19. They cover the eight integer kinds by
 * signedness and width from 8 to 64 bits, the same eight again as Fixed kinds, then string,
 * boolean, enumeration and control feedback.
 */
namespace Portable.SolreRex.Parameters {
    public enum ParameterType {
        Unsigned8Bit = 0,
        Unsigned16Bit = 1,
        Unsigned32Bit = 2,
        Unsigned64Bit = 3,
        Signed8Bit = 4,
        Signed16Bit = 5,
        Signed32Bit = 6,
        Signed64Bit = 7,
        UnsignedFixed8Bit = 8,
        UnsignedFixed16Bit = 9,
        UnsignedFixed32Bit = 10,
        UnsignedFixed64Bit = 11,
        SignedFixed8Bit = 12,
        SignedFixed16Bit = 13,
        SignedFixed32Bit = 14,
        SignedFixed64Bit = 15,
        String = 16,
        Boolean = 17,
        Enumeration = 18,
        ControlFeedback = 19
    }
}
