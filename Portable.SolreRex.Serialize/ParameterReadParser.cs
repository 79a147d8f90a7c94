namespace Portable.SolreRex.Serialize
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Unpacks the message; requires the message to be complete (Packet.Length >= 8 bytes)
    /// </summary>
    public class ParameterReadParser
    {
        /// <summary>
        /// Offset of the requested feature id
        /// </summary>
        public const int FeatureOffset = 0;

        /// <summary>
        /// Length of the requested feature id
        /// </summary>
        public const int FeatureSize = 2;

        /// <summary>
        /// Offset of the indicator that points out whether the device recognized the read request
        /// </summary>
        public const int SupportOffset = FeatureOffset + FeatureSize;

        /// <summary>
        /// Length of the indicator that points out whether the device recognized the read request
        /// </summary>
        public const int SupportSize = 1;

        /// <summary>
        /// Provides the feature id (as an unsigned integer) that was requested
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a 16-bit unsigned integer that corresponds with the <see cref="Feature"/> enumeration</returns>
        /// <exception cref="ArgumentNullException">if payload is null</exception>
        /// <exception cref="ArgumentException">if packet type does not match expected</exception>
        public static ushort GetRequestedFeature(Packet packet)
        {
            ConfirmPacketType(packet);

            var payload = packet.GetPayload();
            return BitConverter.ToUInt16(payload.Array, payload.Offset + FeatureOffset);
        }

        /// <summary>
        /// Provides the feature support response
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>8-bit unsigned integer that corresponds with the <see cref="SupportResult"/> enumeration</returns>
        /// <exception cref="ArgumentNullException">if payload is null</exception>
        /// <exception cref="ArgumentException">if packet type does not match expected</exception>
        public static byte GetSupportResult(Packet packet)
        {
            ConfirmPacketType(packet);

            var payload = packet.GetPayload();
            return payload.Array[payload.Offset + SupportOffset];
        }

        /// <summary>
        /// Provides a list of the response results for each parameter read request; list will contain 0 elements if none were requested
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a list of all responses in the payload; list may contain 0 elements</returns>
        public static IList<ParameterReadResultFragment> GetParameterResults(Packet packet, ref int stoppedIndex)
        {
            var parameters = new List<ParameterReadResultFragment>();

            var payload = packet.GetPayload();
            var complete = false;
            
            var place = 0;
            while(!complete)
            {
                var remainingPayloadLength = payload.Count - place;
                // Unlike the set parser, this test uses == 0. place only moves past records that
                // fit completely, so it never passes the payload count.
                if (remainingPayloadLength == 0)
                {
                    complete = true;
                    continue;
                }

                const int idLength = 2;
                const int resultLength = 1;
                const int valueLength = 1;
                const int fullLength = idLength + resultLength + valueLength;

                // The smallest record is 4 bytes: id (2), result (1) and value length (1),
                // followed by that many value bytes.
                if (remainingPayloadLength < fullLength)
                {
                    stoppedIndex = place;
                    break;
                }

                var declaredValueLength = payload.Array[payload.Offset + place + idLength + resultLength];
                // A declared length larger than the bytes left stops the parse at this record, so
                // no partial value is ever read. For example, 6 bytes left with a length of 3
                // stops, since 6 - 4 = 2 is less than 3.
                if (remainingPayloadLength - fullLength < declaredValueLength)
                {
                    stoppedIndex = place;
                    break;
                }

                var parameter = new ParameterReadResultFragment();

                var id = BitConverter.ToUInt16(payload.Array, payload.Offset + place);
                parameter.ParameterId = id;

                parameter.ResultCode = payload.Array[payload.Offset + place + idLength];

                parameter.ValueLength = declaredValueLength;

                // The value starts 4 bytes into the record.
                var value = new ArraySegment<byte>(payload.Array, payload.Offset + place + idLength + resultLength + valueLength, parameter.ValueLength.Value);
                parameter.AddValue(value);

                parameters.Add(parameter);

                // For example, a record whose value length is 2 advances place by 6.
                place +=  idLength + resultLength + valueLength + parameter.ValueLength.Value;
            }

            if (complete)
            {
                stoppedIndex = payload.Count;
            }

            return parameters;
        }

        /// <summary>
        /// Confirms that the packet is valid to the extent that the type checks out and that it is not null
        /// </summary>
        /// <param name="packet">the packet being validated</param>
        /// <exception cref="ArgumentNullException">if payload is null</exception>
        /// <exception cref="ArgumentException">if packet type does not match expected</exception>
        private static void ConfirmPacketType(Packet packet)
        {
            if (packet == null)
            {
                throw new ArgumentNullException("packet");
            }

            if (packet.Type != PacketType.ParameterReadResponse)
            {
                throw new ArgumentException("Unexpected packet type found in the validation");
            }
        }
    }
}
