namespace Portable.SolreRex.Serialize
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Unpacks the message; requires the message to be complete (Packet.Length >= 8 bytes)
    /// </summary>
    public class ParameterSetParser
    {
        /// <summary>
        /// Provides a list of the response results for each parameter set request; list will contain 0 elements if there are none
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a list of all responses in the payload; list may contain 0 elements</returns>
        public static IList<ParameterSetResultFragment> GetParameterResults(Packet packet, ref int stoppedIndex)
        {
            // This method does not call ConfirmPacketType, so a null packet fails on GetPayload
            // instead.
            var parameters = new List<ParameterSetResultFragment>();

            var payload = packet.GetPayload();
            var complete = false;

            var place = 0;
            while (!complete)
            {
                var remainingPayloadLength = payload.Count - place;
                // An exhausted payload ends the loop normally, and stoppedIndex then reports the
                // full payload count.
                if (remainingPayloadLength <= 0)
                {
                    complete = true;
                    continue;
                }

                const int idLength = 2;
                const int resultLength = 1;
                const int fullLength = idLength + resultLength;

                // Each result is a 2-byte id followed by a 1-byte code. One or two leftover bytes
                // stop parsing, and stoppedIndex marks where they start.
                if (remainingPayloadLength < fullLength)
                {
                    stoppedIndex = place;
                    break;
                }

                var parameter = new ParameterSetResultFragment();

                // The id is read in the byte order of the host platform, the same order used by
                // the formatters when they write ids.
                var id = BitConverter.ToUInt16(payload.Array, payload.Offset + place);
                parameter.ParameterId = id;

                parameter.ResultCode = payload.Array[payload.Offset + place + idLength];

                parameters.Add(parameter);

                place += idLength + resultLength;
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

            if (packet.Type != PacketType.ParameterSetResponse)
            {
                throw new ArgumentException("Unexpected packet type found in the validation");
            }
        }
    }
}
