/*
 * Runs a request–reply packet link to a controller over one BLE characteristic. OpenAsync
 * subscribes to notifications, queues a device-info request and starts the transmit poller.
 * Notification bytes collect in a shared buffer that the receive poller assembles into packets for
 * ReceivePacket, which raises PacketReceived and opens the link when a Status reply arrives.
 * Outgoing packets queue and go out one at a time: each transmit poll writes the next 20-byte
 * piece from BluetoothPacketTxSplitter, and the next packet is dequeued only after a reply or a
 * failed write. Closing resets the queue, the flags and the subscription.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Common.Logging;
using Portable.SolreRex;
using Portable.SolreRex.Common;
using Portable.SolreRex.Parameters;
using Portable.SolreRex.Serialize;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Portable.Common.Background;
using Portable.Common.Communication.Bluetooth;
using Portable.Common.Tools;

namespace Portable.Common.Communication.Bluetooth
{
    public class BluetoothDeviceConnection : IDeviceConnection,IDisposable
    {
        /// <summary>
        /// Guards _rxData and _rxDataIndex, which the notification handler, SetRxData and
        /// ProcessRxData share.
        /// </summary>
        private readonly object _rxLock = new object();
        /// <summary>
        /// Send accepts a packet while the queue holds at most this many, so with the default of 10
        /// the queue can reach 11 entries. The constructor can override the value.
        /// </summary>
        private int MAX_QUEUE_LENGTH = 10;

        /// <summary>
        /// Receive buffer. A notification that would overflow its 1200 bytes is dropped whole
        /// rather than truncated.
        /// </summary>
        private byte[] _rxData = new byte[1200];
        private readonly object _txLock = new object();
        /// <summary>
        /// Packets waiting to be sent, guarded by _txLock. Only one is dequeued per reply received.
        /// </summary>
        private Queue<Packet> _txQueue = new Queue<Packet>();
        private readonly object _txCompleteLock = new object();

        private readonly Stopwatch _packetStopWatch = new Stopwatch();

        private const int MAX_BTLE_BYTES = 20;

        private IBackgroundPoll _proccesPacketPoller;
        private IBackgroundPoll _txRxPoller;

        private ICharacteristic _characteristic;

        public PelsalixController ControllerInformation { get; set; }

        public byte Address { get; set; }

        /// <summary>
        /// Packet being assembled from received bytes. While it is non-null, TxRxTask sends nothing
        /// and ProcessRxData skips the start-byte check.
        /// </summary>
        private ReceivedPacket _currentPacket;

        private BluetoothPacketTxSplitter _bluetoothPacketTxSplitter;

        private int _rxDataIndex = 0;
        /// <summary>
        /// Pending chunk for the next write. TxRxTask takes a new chunk from the splitter only when
        /// this is null, so a lock sequence set by LockBus goes out ahead of any queued packet
        /// data.
        /// </summary>
        private byte[] _txData = null;
        /// <summary>
        /// Set by StartReceiver and cleared by a Status reply or a reset. While it is set,
        /// OpenAsync refuses a second open.
        /// </summary>
        private bool _connectInProgress = false;
        /// <summary>
        /// True from dequeuing a packet until any packet is received or a write fails. While true,
        /// no further packet is dequeued.
        /// </summary>
        private bool _PacketTxRxInProgress = false;

        /// <summary>
        /// Zero disables the receive timeout.
        /// </summary>
        private TimeSpan _timeout;

        readonly object _receiveTimestampLock = new object();
        DateTime _lastPacketReceived = DateTime.MinValue;

        readonly object _transmitTimestampLock = new object();
        DateTime _lastPacketTransmitted = DateTime.MinValue;

        private ILog log;

        /// <summary>
        /// Milliseconds that StartReceiver blocks before subscribing to notifications.
        /// </summary>
        private const int INITIAL_DELAY = 2000;

        /// <summary>
        /// A null timeout becomes zero, which disables TimeoutCheck, and a null maxQueueLength
        /// keeps the default of 10. Write completion starts as true so the first transmit poll can
        /// write.
        /// </summary>
        public BluetoothDeviceConnection(ILogProvider logProvider, IBackgroundPoll proccesPacketPoller, IBackgroundPoll txRxPoller,
            TimeSpan? timeout, int? maxQueueLength=null)
        {
            log = logProvider.GetLogger<BluetoothDeviceConnection>();
            _timeout = timeout ?? TimeSpan.Zero;
            MAX_QUEUE_LENGTH = maxQueueLength ?? MAX_QUEUE_LENGTH;
            _WriteCompleted = true;
            ControllerInformation = new PelsalixController();
            _bluetoothPacketTxSplitter = new BluetoothPacketTxSplitter();

            _txRxPoller = txRxPoller;
            _txRxPoller.PollMethod = TxRxTask;

            _proccesPacketPoller = proccesPacketPoller;
            // Receive processing starts polling at construction and runs until Dispose; only the
            // transmit poller is started and stopped with the connection.
            _proccesPacketPoller.PollMethod = ProcessRxData;
            _proccesPacketPoller.StartPolling();
        }

        private bool _timedOut = false;
        /// <summary>
        /// Setting this true also closes the connection through IsOpened. Setting it false does not
        /// reopen the connection, and only a reset sets it false.
        /// </summary>
        public bool TimedOut {
            get { return _timedOut; }
            set
            {
                if (_timedOut == value)
                {
                    return;
                }
                _timedOut = value;
                if (_timedOut)
                {
                    IsOpened = false;
                }
            }
        }

        private bool _isOpened;
        /// <summary>
        /// Raises ConnectionStatusChanged with the new value, but only when the value actually
        /// changes.
        /// </summary>
        public bool IsOpened
        {
            get { return _isOpened; }
            set
            {
                if (_isOpened == value)
                {
                    return;
                }

                _isOpened = value;
                ConnectionStatusChanged?.Invoke(this, _isOpened);
            }
        }

        /// <summary>
        /// Time of the last complete packet passed to ReceivePacket. It stays DateTime.MinValue
        /// after a reset until a packet arrives, which keeps the timeout from firing before any
        /// reply.
        /// </summary>
        public DateTime LastPacketReceived
        {
            get
            {
                lock (_receiveTimestampLock)
                {
                    return _lastPacketReceived;
                }
            }
            protected set
            {
                lock (_receiveTimestampLock)
                {
                    _lastPacketReceived = value;
                }
            }
        }

        public DateTime LastPacketTransmitted
        {
            get
            {
                lock (_transmitTimestampLock)
                {
                    return  _lastPacketTransmitted;
                }
            }
            protected set
            {
                lock (_transmitTimestampLock)
                {
                    _lastPacketTransmitted = value;
                }
            }
        }

        public event PacketReceivedEventHandler PacketReceived;
        public event EventHandler ControllerConnected;
        public event EventHandler<bool> ConnectAttemptTimedOut;
        public event EventHandler<bool> ConnectionStatusChanged;

        public bool Open(params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Needs an ICharacteristic as the first argument and no open already in progress.
        /// Returning true means only that notifications started and the device-info request is
        /// queued. IsOpened stays false, and Send refuses packets, until the Status reply reaches
        /// ReceivePacket.
        /// </summary>
        public async Task<bool> OpenAsync(params object[] args)
        {
            if (args.Length != 0 && args[0] is ICharacteristic)
            {
                if (!_connectInProgress)
                {
                    _characteristic = args[0] as ICharacteristic;
                    
                    if (await StartReceiver(_characteristic))
                    {
                        log.Info("Successful Open Bluetooth Device Connection!");
                        return true;
                    }
                    else
                    {
                        log.Error("Failed Open Bluetooth Device Connection! Receiver not started.");
                        return false;
                    }
                }
                else
                {
                    log.Warn("Did Not Open Bluetooth Device Connection! Connect already in progress");
                    return false;
                }
            }
            else
            {
                log.Warn("Did Not Open Bluetooth Device Connectionn! Characteristic not provided.");
                return false;
            }
        }

        public void Close()
        {
            throw new NotImplementedException();
        }

        public async Task CloseAsync()
        {
            log.InfoFormat("Closing Bluetooth Device Connection {0}",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            await ResetAsync();
        }

        /// <summary>
        /// Shared by CloseAsync and a failed StartReceiver. Notifications are stopped only while
        /// the device is still connected, and a failure there is logged without halting the reset.
        /// The timestamp fields are cleared directly, bypassing their locks. Setting IsOpened last
        /// raises ConnectionStatusChanged(false) if the link was open.
        /// </summary>
        private async Task ResetAsync()
        {
            log.Info("Resetting Bluetooth Device Connection: Clear characteristic and message queue");

            if (_characteristic != null)
            {
                _characteristic.ValueUpdated -= _characteristic_ValueUpdated;
                if (_characteristic.Service.Device.State == DeviceState.Connected)
                {
                    try
                    {
                        await _characteristic.StopUpdatesAsync();
                    }
                    catch (Exception e)
                    {
                        log.ErrorFormat("Error Characteristic Stopping Updates {0}",e.Message);
                    }
                }
                _characteristic = null;
            }
            _txRxPoller.StopPolling();

            ClearQueue();

            _WriteCompleted = true;
            _PacketTxRxInProgress = false;
            _connectInProgress = false;

            _currentPacket = null;
            _lastPacketReceived = DateTime.MinValue;
            _lastPacketTransmitted = DateTime.MinValue;
            TimedOut = false;
            IsOpened = false;
        }

        public void LockBus()
        {
            log.InfoFormat("Lockbus {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            // The whole sequence goes out as a single write; it is not split into 20-byte chunks.
            _txData = DeviceConstants.LockSequence;
        }

        public bool Send(byte[] data)
        {
            throw new NotImplementedException();
        }

        public bool Read(byte[] data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Accepts a packet only when the connection is open and the payload is non-empty. The
        /// queue length is read before the lock is taken.
        /// </summary>
        public bool Send(Packet data)
        {
            if (IsOpened)
            {
                if (data.PayloadSize != 0)
                {
                    if (_txQueue.Count() <= MAX_QUEUE_LENGTH)
                    {
                        lock (_txLock)
                        {
                            log.InfoFormat("Enqueue data payload {0}, _txQueue.Count {1} ",data.PayloadSize,_txQueue.Count);
                            _txQueue.Enqueue(data);
                        }
                        return true;
                    }
                    else
                    {
                        log.Error(String.Format("Packet Ignored! Message Queue Too Long! {0}", _txQueue.Count));
                        return false;
                    }
                }
                else
                {
                    log.Warn("Skip Send! Data Payload size is 0");
                    return false;
                }

            }
            else
            {
                log.Warn("Skip Send! Device Connection not open");
                return false;
            }
        }

        private void ClearQueue()
        {
            log.WarnFormat("Clearing Message Queue.");
            lock (_txLock)
            {
                _txQueue.Clear();
            }
        }

        /// <summary>
        /// Dequeues only when the splitter has finished the previous packet and no reply is
        /// awaited. The packet is then loaded into the splitter and marked as in flight.
        /// </summary>
        private void DequeuePacketForSend()
        {
            Packet packetToSend = null;
            lock (_txLock)
            {
                if (_txQueue.Count > 0 && !_bluetoothPacketTxSplitter.PacketSendInProgress && !_PacketTxRxInProgress)
                {
                    packetToSend = _txQueue.Dequeue();
                    _bluetoothPacketTxSplitter.InitializePacketForSend(packetToSend);
                    _PacketTxRxInProgress = true;

                    log.InfoFormat("DequeuePacketForSend payload {0}, _txQueue.Count {1} {2}", packetToSend.PayloadSize, _txQueue.Count, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                }
            }
        }

        /// <summary>
        /// CharacteristicWrite is started without being awaited, so _txData is cleared while the
        /// write may still be running. _WriteCompleted keeps TxRxTask from starting another write
        /// until that one ends.
        /// </summary>
        private async Task SendData()
        {
            if (_txData != null)
            {
                CharacteristicWrite(_txData);
                _txData = null;
            }
            else
            {
                log.DebugFormat("Skipping SendData. Data is null");
            }
        }
        public void StartReceiver()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The 2000 ms delay blocks the calling thread. The device-info request is queued directly
        /// instead of through Send, because Send refuses packets while IsOpened is false and
        /// IsOpened only becomes true on the reply. Any failure resets the whole connection and
        /// returns false.
        /// </summary>
        private async Task<bool> StartReceiver(ICharacteristic characteristic)
        {
            try
            {
                _connectInProgress = true;
                Task.Delay(INITIAL_DELAY).Wait();
                characteristic.ValueUpdated += _characteristic_ValueUpdated;
                await characteristic.StartUpdatesAsync();
                // The lock sequence is set before the poller starts, so its first write sends it.
                LockBus();
                _txRxPoller.StartPolling();

                lock (_txLock)
                {
                    _txQueue.Enqueue(GetDeviceInfoRequestPacket());
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error Starting Receiver! {0}", e.Message);
                await ResetAsync();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Transmit poll step, always returning true. Nothing is sent while a write is pending or a
        /// received packet is partly assembled. Example: a 45-byte packet goes out over three polls
        /// as 20, 20 and 5 bytes, and the next packet then waits until a reply clears
        /// _PacketTxRxInProgress.
        /// </summary>
        private bool TxRxTask()
        {
            if (_WriteCompleted && _currentPacket == null) 
            {
                if (_txData == null)
                {
                    DequeuePacketForSend();
                    _txData = _bluetoothPacketTxSplitter.DequeuePacketDataToSend();
                }
                // Not awaited. A null chunk, which occurs when nothing is queued, only logs a
                // skip.
                SendData();
            }

            return true;
        }

        /// <summary>
        /// Runs on each notification and appends its value to the receive buffer. Example: with
        /// 1190 bytes buffered, a 20-byte notification exceeds the 10 free bytes and is discarded.
        /// </summary>
        void _characteristic_ValueUpdated(object sender, CharacteristicUpdatedEventArgs e)
        {
            var characteristic = (ICharacteristic)sender;

            if (characteristic.Value != null)
            {
                lock (_rxLock)
                {
                    int dataLen = characteristic.Value.Length;
                    if (dataLen > _rxData.Length - _rxDataIndex)
                    {
                        log.WarnFormat("DataReceived ignored - receive buffer full. len {0} buffered {1}", dataLen, _rxDataIndex);
                        return;
                    }
                    Array.Copy(characteristic.Value, 0, _rxData, _rxDataIndex, dataLen);
                    _rxDataIndex += dataLen;

                    log.DebugFormat("DataReceived len {0}  {1}", dataLen, BitConverter.ToString(characteristic.Value)); 
                }

            }
            else
            {
                log.InfoFormat("Data from unknown Characteristic {0}", characteristic.Id);
                return;
            }
        }

        /// <summary>
        /// Feeds bytes into the same buffer that notifications fill. A negative size, or a size
        /// that does not fit, is ignored.
        /// </summary>
        public void SetRxData(byte[] data, int size)
        {
            lock (_rxLock)
            {
                if (size < 0 || size > _rxData.Length - _rxDataIndex)
                {
                    log.WarnFormat("SetRxData ignored - receive buffer full. len {0} buffered {1}", size, _rxDataIndex);
                    return;
                }
                Array.Copy(data, 0, _rxData, _rxDataIndex, size);
                _rxDataIndex += size;
            }
        }

        /// <summary>
        /// Example: with a 5 s timeout and the last packet received 6 s ago, TimedOut becomes true
        /// and IsOpened false. Nothing times out before the first reply after a reset.
        /// </summary>
        private void TimeoutCheck()
        {
           if (_timeout != TimeSpan.Zero)
            {
                if (_lastPacketReceived != DateTime.MinValue)
                {
                    if (DateTime.Now.Subtract(_lastPacketReceived) > _timeout)
                    {
                        TimedOut = true;
                    }
                }
            }
        }

        /// <summary>
        /// Receive poll step, always returning true. It takes everything buffered under the lock,
        /// then appends it to the packet in progress outside the lock. When that packet reports
        /// complete, it goes to ReceivePacket, and the next bytes must start a new packet.
        /// </summary>
        private bool ProcessRxData()
        {
            TimeoutCheck();
            byte[] rxData;

            lock (_rxLock)
            {
                if (_rxDataIndex == 0)
                {
                    return true;
                }

                if (_currentPacket == null)
                {
                    // At the start of a packet, the first buffered byte must be the version 2 packet
                    // id; otherwise everything buffered is discarded.
                    if (_rxData[0] != DeviceConstants.PacketId0Version2)
                    {
                        log.DebugFormat("ProcessRxData ignore - not start of packet byte", _rxDataIndex, BitConverter.ToString(_rxData));
                        _rxDataIndex = 0;
                        return true;
                    }
                }

                log.DebugFormat("ProcessRxData len {0}  {1}", _rxDataIndex, BitConverter.ToString(_rxData));
                // Copying out lets notifications refill the buffer from index 0 while this chunk
                // is parsed.
                rxData = new byte[_rxDataIndex];
                Array.Copy(_rxData, rxData, _rxDataIndex);
                _rxDataIndex = 0;
            }

            if (_currentPacket == null)
            {
                _packetStopWatch.Restart();
                _currentPacket = new ReceivedPacket();
                log.DebugFormat("Processing new packet start {0}",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }

            _currentPacket.Packet.Append(rxData);
            if (_currentPacket.Packet.IsComplete)
            {
                _packetStopWatch.Stop();
                log.DebugFormat("Processing new packet finish {0}. Elapsed: {1}",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), _packetStopWatch.ElapsedMilliseconds);
                ReceivePacket(_currentPacket);
                _currentPacket = null;
            }

            return true;
        }

        public void RegisterFilter(IPacketFilter filter, IDeviceConnection receiver)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Every complete packet clears the in-flight flag, which lets TxRxTask dequeue the next
        /// packet, and is raised through PacketReceived. A Status packet also fills
        /// ControllerInformation, ends the connect and opens the connection.
        /// </summary>
        public void ReceivePacket(ReceivedPacket packet)
        {
            LastPacketReceived = DateTime.Now;
            log.DebugFormat("Packet received {0} {1}", packet.Packet.Type,LastPacketReceived.ToString("yyyy-MM-dd HH:mm:ss.fff"));

            _PacketTxRxInProgress = false;

            if (packet.Packet.Type == PacketType.Status)
            {
                log.InfoFormat("Device info packet received {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                ControllerInformation.SlaveAddress = Address;
                ControllerInformation.SerialNumber = DeviceInfoUnpacker.GetSerialNumber(packet.Packet);
                ControllerInformation.SoftwarePartNumber = DeviceInfoUnpacker.GetSoftwarePartNumber(packet.Packet);
                ControllerInformation.SoftwareVersion = DeviceInfoUnpacker.GetSoftwareVersion(packet.Packet);

                ControllerInformation.DeviceName = DeviceInfoUnpacker.GetDeviceName(packet.Packet);
                ControllerInformation.HardwareRevision = DeviceInfoUnpacker.GetHardwareRevision(packet.Packet);
                _connectInProgress = false;
                IsOpened = true; 
            }

            PacketReceived.Fire(this, new PacketReceivedEventArgs(packet));
        }

        /// <summary>
        /// Lock-protected flag that is false from the start of a characteristic write until that
        /// write ends, whether it succeeds or fails.
        /// </summary>
        private bool _WriteCompleted
        {
            get
            {
                lock (_txCompleteLock)
                {
                    return _writeComplete;
                }
            }
            set
            {
                if (_writeComplete == value)
                {
                    return;
                }
                lock (_txCompleteLock)
                {
                    _writeComplete = value;
                }
            }
        }
        
        private bool _writeComplete = false;

        /// <summary>
        /// Runs synchronously up to its first await, so the log line still reads _txData before
        /// SendData clears it. If the device is not connected, nothing is written, but the write
        /// still counts as completed.
        /// </summary>
        private async Task CharacteristicWrite(byte[] data)
        {
            try
            {
                log.InfoFormat("Writing Bluetooth Characteristic. DataLength :{0}  Time:{1}", _txData.Count(),DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                LastPacketTransmitted = DateTime.Now;
                _WriteCompleted = false;
                if (_characteristic != null && _characteristic.Service.Device.State == DeviceState.Connected)
                {
                    await _characteristic.WriteAsync(data);
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error Writing Bluetooth Characteristic!", e.Message);
                // A failed write drops all queued packets; no reply will come for the packet in
                // flight, so the next one may be sent.
                ClearQueue();
                _PacketTxRxInProgress = false;
            }
            finally
            {
                _WriteCompleted = true;
            }
        }

        /// <summary>
        /// Builds a device-info request from the master node address with slave polling off. Its
        /// Status reply is what opens the connection.
        /// </summary>
        public static Packet GetDeviceInfoRequestPacket()
        {
            var pktFormatter = new DeviceInfoFormatter();
            pktFormatter.CreatePacket(DeviceConstants.MasterNodeAddress);
            pktFormatter.SetPollSlaves(false);
            pktFormatter.CompletePacket();

            return pktFormatter.Packet;
        }

        public static Packet GetDeviceIdPacket(ulong deviceId)
        {
            var pktFormatter = new ParameterSetFormatter();
            pktFormatter.CreatePacket(DeviceConstants.MasterNodeAddress);
            // Stores the 64-bit id under the reserved Bluetooth device id parameter in the byte
            // order BitConverter uses on this platform.
            pktFormatter.Add((ushort)ReservedParameters.PARAM_BLUETOOTH_DEVICE_ID, BitConverter.GetBytes(deviceId));
            pktFormatter.CompletePacket();

            return pktFormatter.Packet;
        }

        /// <summary>
        /// Because this is async void, control returns to the caller at the first incomplete await
        /// inside CloseAsync. The receive poller is stopped only after the reset finishes, which
        /// can be after Dispose has returned.
        /// </summary>
        public async void Dispose()
        {
            log.InfoFormat("Disposing Bluetooth Device Connection");
            await CloseAsync();
            _proccesPacketPoller.StopPollingNoWait();
        }


        public void UnregisterFilter(IPacketFilter filter)
        {
            throw new NotImplementedException();
        }
    }
}
