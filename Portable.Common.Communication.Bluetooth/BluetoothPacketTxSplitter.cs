/*
 * Cuts one packet's complete bytes into pieces of at most 20 bytes for successive BLE writes.
 * InitializePacketForSend loads a packet and marks a send as in progress. Each
 * DequeuePacketDataToSend call returns the next piece, and once the last piece is taken the send
 * ends, so PacketSendInProgress turns false and a new packet may be loaded.
 */
using System;
using Portable.SolreRex;

namespace Portable.Common.Communication.Bluetooth
{
    public class BluetoothPacketTxSplitter
    {
        private readonly int MaxBtLeBytes = 20;

        private bool _packSendComplete = true;

        private ArraySegment<byte> _packetArraySegment;
        private byte[] _packetData;
        private int _packetDataLength = 0;
        private int _fullDataTxCount = 0;
        private int _remainingDataTxCount = 0;
        private int _currentDataIndex = 0;

        /// <summary>
        /// Example: a 45-byte packet gives 2 full chunks and a remainder of 5.
        /// </summary>
        public void InitializePacketForSend(Packet packetToSend)
        {
            _packetArraySegment = packetToSend.GetCompletePortion();
            _packetData = _packetArraySegment.Array;
            _packetDataLength = _packetArraySegment.Count;
            Array.Resize(ref _packetData, _packetDataLength);

            _fullDataTxCount = _packetDataLength / MaxBtLeBytes;
            _remainingDataTxCount = _packetDataLength % MaxBtLeBytes;
            _currentDataIndex = 0;
            _packSendComplete = false;
        }

        public bool PacketSendInProgress => !_packSendComplete;

        /// <summary>
        /// Trace for 45 bytes: the calls return 20 bytes (index 20), 20 bytes (index 40) and 5
        /// bytes (index 45, which is at least 45 and finishes the send). For 40 bytes the remainder
        /// is 0, so the second full chunk finishes it. A zero-length packet returns null and
        /// finishes on the first call, and after finishing every call returns null.
        /// </summary>
        public byte[] DequeuePacketDataToSend()
        {
            byte[] dataToSend = null;

            if (!_packSendComplete)
            {
                if (_currentDataIndex < _fullDataTxCount * MaxBtLeBytes)
                {
                    dataToSend = new byte[MaxBtLeBytes];
                    Array.Copy(_packetData, _currentDataIndex, dataToSend, 0, MaxBtLeBytes);
                    _currentDataIndex += MaxBtLeBytes;
                }
                else if (_remainingDataTxCount > 0)
                {
                    dataToSend = new byte[_remainingDataTxCount];
                    Array.Copy(_packetData, _fullDataTxCount * MaxBtLeBytes, dataToSend, 0, _remainingDataTxCount);
                    _currentDataIndex += _remainingDataTxCount;
                }

                if (_currentDataIndex >= _packetDataLength)
                {
                    FinalizePacketSend();
                }
            }

            return dataToSend;
        }

        private void FinalizePacketSend()
        {
            _packSendComplete = true;
            _packetData = null;
        }
    }
}
