/*
 * Links the parameter containers and FalconDevice in both directions. The event handlers and the
 * repeating timer are set up once, in the constructor, and live as long as the object does. Both
 * sending paths check IsOpened and drop their work while the link is down, without queueing it.
 * Incoming ParameterReadResponse packets update every parameter whose id matches an Okay fragment,
 * whichever container holds it.
 */
using System.Linq;
using Parameters;
using Portable.Common.Communication;
using Portable.Common.Communication.Bluetooth;
using Portable.Common.Tools;
using Portable.SolreRex;
using Portable.SolreRex.Common;
using Portable.SolreRex.Serialize;

namespace ToyDozerApp.Logics
{
    /// <summary>
    /// Joins the parameter containers to the dozer: each ParameterReadyToSend goes out as a
    /// ParameterSet packet, a timer reads the containers that want updates, and each
    /// ParameterReadResponse updates the parameters it names.
    /// </summary>
    public class ParameterExchange
    {
        /// <summary>Shorter than FalconDevice's receive timeout, so a quiet link stays alive.</summary>
        public const int UpdatePeriodMs = 1000;

        private readonly MasterParameterContainer _parameters;
        private readonly IDeviceConnection _falconDevice;

        public ParameterExchange(MasterParameterContainer parameters, IBluetoothConnectionManager bluetooth, IAdvancedTimerProvider advancedTimerProvider)
        {
            _parameters = parameters;
            _falconDevice = bluetooth.FalconDevice;

            foreach (var container in _parameters.Containers)
            {
                // Each foreach iteration captures its own container, so each handler sends from
                // the container that raised the event.
                container.ParameterReadyToSend += (s, id) => Send(container, id);
            }
            _falconDevice.PacketReceived += FalconDevice_PacketReceived;

            var timer = advancedTimerProvider.GetNewTimer();
            // autoReset is true, so the read requests repeat every UpdatePeriodMs for the object's
            // life, including while the link is down.
            timer.InitTimer(UpdatePeriodMs, (s, e) => RequestUpdates(), true);
            timer.StartTimer();
        }

        private void Send(IParameterContainer container, uint id)
        {
            // A change made while the link is closed is dropped, not queued; the dozer sees it
            // only when the parameter changes again.
            if (!_falconDevice.IsOpened)
            {
                return;
            }

            var formatter = new ParameterSetFormatter();
            formatter.CreatePacket(DeviceConstants.MasterNodeAddress);
            // First throws when the container has no parameter with this id.
            formatter.Add(container.Parameters.First(p => p.Descriptor.Id == id));
            formatter.CompletePacket();
            _falconDevice.Send(formatter.Packet);
        }

        private void RequestUpdates()
        {
            if (!_falconDevice.IsOpened)
            {
                return;
            }

            // The filter is copied to a list first, so the set of containers is fixed before any
            // packet is sent. Each container gets its own read packet.
            foreach (var container in _parameters.Containers.Where(c => c.RequestUpdate).ToList())
            {
                var formatter = new ParameterReadFormatter();
                formatter.CreatePacket(DeviceConstants.MasterNodeAddress);
                formatter.Initialize(DeviceConstants.MasterNodeAddress);
                foreach (var parameter in container.Parameters)
                {
                    formatter.Add(parameter);
                }
                formatter.CompletePacket();
                _falconDevice.Send(formatter.Packet);
            }
        }

        private void FalconDevice_PacketReceived(IDeviceConnection device, PacketReceivedEventArgs e)
        {
            var packet = e.ReceivedPacket.Packet;
            // Every other packet type arriving on the shared connection is ignored here.
            if (packet.Type != PacketType.ParameterReadResponse)
            {
                return;
            }

            // GetParameterResults receives the stop position by reference; it is not used
            // afterwards.
            var stoppedIndex = 0;
            foreach (var fragment in ParameterReadParser.GetParameterResults(packet, ref stoppedIndex)
                .Where(f => f.ResultCode == (byte)ParameterResultCode.Okay))
            {
                // Matches across all containers, so an id present in two containers updates both.
                foreach (var parameter in _parameters.Containers.SelectMany(c => c.Parameters).Where(p => p.Descriptor.Id == fragment.ParameterId))
                {
                    parameter.Update(fragment.Value);
                }
            }
        }
    }
}
