namespace Portable.SolreRex.Serialize
{
    using System;

    /// <summary>
    /// Represents the results of a parameter read portion of a parameter read packet response
    /// </summary>
    public class ParameterReadResultFragment
    {
        /// <summary>
        /// Instantiates an instance with nulled properties
        /// </summary>
        public ParameterReadResultFragment()
        {
            // All properties begin as null so a partly parsed fragment can be told apart from one
            // holding real zeros.
            ParameterId = default(ushort?);
            ResultCode = default(byte?);
            ValueLength = default(byte?);
            Value = null;
        }

        /// <summary>
        /// The id of the parameter that these results are regarding
        /// </summary>
        public ushort? ParameterId
        {
            get;
            set;
        }
        
        /// <summary>
        /// The result code that indicates the result of the command
        /// </summary>
        public byte? ResultCode
        {
            get;
            set;
        }

        /// <summary>
        /// The length of the value that was retrieved
        /// </summary>
        public byte? ValueLength
        {
            get;
            set;
        }

        /// <summary>
        /// The value of the parameter that was requested; the length should always be ValueLength
        /// </summary>
        public byte[] Value
        {
            get;
            set;
        }

        /// <summary>
        /// Adds a value to the parameter; should only be called once for the packet or it may not work properly
        /// </summary>
        /// <param name="array">the bytes to be added to the parameter</param>
        public void AddValue(ArraySegment<byte> array)
        {
            // The byte cast wraps counts above 255. For example, 256 becomes 0, which still
            // matches a ValueLength of 0.
            var byteCount = (byte)array.Count;
            // A null ValueLength never equals the count, so ValueLength must be set before this
            // call.
            if (byteCount != ValueLength)
            {
                throw new InvalidOperationException("buffer incorrectly sized. Expected the bytes to have matching length");
            }

            // The bytes are copied so the fragment does not depend on the packet buffer.
            this.Value = new byte[array.Count];
            Array.Copy(array.Array, array.Offset, this.Value, 0, array.Count);
        }
    }
}
