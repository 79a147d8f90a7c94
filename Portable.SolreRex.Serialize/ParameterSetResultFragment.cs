namespace Portable.SolreRex.Serialize
{
    /// <summary>
    /// Encapsulates the data relating to an individual result in the parameter set response
    /// </summary>
    public class ParameterSetResultFragment
    {
        /// <summary>
        /// Instantiates an instance with nulled properties
        /// </summary>
        public ParameterSetResultFragment()
        {
            ParameterId = default(ushort?);
            ResultCode = default(byte?);
        }

        /// <summary>
        /// The 16-bit unsigned integer id of the parameter assigned to the response
        /// </summary>
        public ushort? ParameterId
        {
            get;
            set;
        }

        /// <summary>
        /// The 8-bit unsigned integer result associated with the parameter id
        /// </summary>
        public byte? ResultCode
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Enumeration that correlates the results of a parameter set
    /// </summary>
    public enum ParameterResultCode
    {
        /// <summary>
        /// This value is 0x00 and means the parameter got set updated to the requested value
        /// </summary>
        Okay = 0x00,

        /// <summary>
        /// This value is 0x01 and means the device ignored the request for an unknown reason
        /// </summary>
        Error,

        /// <summary>
        /// This value is 0x02 and means that the parameter id that was provided is invalid
        /// </summary>
        InvalidParameter,

        /// <summary>
        /// This value is 0x03 and means that the parameter id and attempted data are accepted formats by the device, but the actual data value provided is unacceptable
        /// </summary>
        OutOfRange,

        /// <summary>
        /// This value is 0x04 and means that the device found the request to be fake / unauthorized
        /// </summary>
        AccessDenied,

        /// <summary>
        /// This value is 0x05 and means that the device could not take the parameter id; length; and data in the combination it was provided
        /// </summary>
        IncorrectFormat,
    }
}
