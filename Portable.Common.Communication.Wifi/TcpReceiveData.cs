using System;

namespace Portable.Common.Communication.Wifi
{
    /// <summary>
    /// Scratch state for one receive pass, filled one byte at a time into rxBuffer.
    /// </summary>
    public class TcpReceiveData
    {
        public byte[] rxBuffer;
        public byte[] buffer;
        public ushort bufCounter;
        public int bytesRead;

        public TcpReceiveData()
        {
            ResetData();
        }

        /// <summary>
        /// Allocates a fresh 4000-byte rxBuffer and a one-byte buffer for single-byte reads.
        /// </summary>
        public void ResetData()
        {
            rxBuffer = new byte[4000];
            buffer = new byte[1];
            bufCounter = 0;
            bytesRead = 0;
        }

        /// <summary>
        /// Shrinks rxBuffer to the first bufCounter bytes so callers can enumerate only received
        /// data. Call it once per pass, because after it runs rxBuffer is no longer 4000 bytes.
        /// </summary>
        public void FitBufferToData()
        {
            //resize byte buffer to actual size
            byte[] resize = new byte[bufCounter]; // make the new array the correct size
            Array.Copy(rxBuffer, 0, resize, 0, bufCounter); // copy the actual data to the new array
            rxBuffer = resize;
        }
    }
}
