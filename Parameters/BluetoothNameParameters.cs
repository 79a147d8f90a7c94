/*
 * Holds two string parameters for Bluetooth names and sends the local device name as soon as a
 * link exists. The constructor subscribes to connection events and to updates of the Falcon name,
 * and registers both parameters. It sends the local name at once if already connected, and again
 * on each later connection.
 */
using System;
using Parameters;
using Portable.Common.Communication.Bluetooth;
using Portable.Common.Tools;
using Portable.SolreRex.Parameters;

namespace Parameters
{
	public class BluetoothNameParameters : ParameterContainer, IBluetoothNameParameters
	{
		private StringParameter _falconBluetoothNameParameter;
		private StringParameter _myBluetoothNameParameter;
		private IBluetoothConnectionManager _bluetoothConnectionManager;

		/// <summary>
		/// ContainerType is never set here, so it keeps the enum default BluetoothName.
		/// </summary>
		public BluetoothNameParameters(IFormsDevice device, IBluetoothConnectionManager bluetoothConnectionManager, StringParameter falconBluetoothNameParameter, StringParameter myBluetoothNameParameter) :
			base(device)
		{
			_falconBluetoothNameParameter = falconBluetoothNameParameter;
			_myBluetoothNameParameter = myBluetoothNameParameter;
			_bluetoothConnectionManager = bluetoothConnectionManager;
			_bluetoothConnectionManager.BluetoothConnected += _bluetoothConnectionManager_BluetoothConnected;
			_falconBluetoothNameParameter.ValueUpdated += FalconBluetoothNameParameterOnValueUpdated;

			Parameters.Add(_falconBluetoothNameParameter);
			Parameters.Add(_myBluetoothNameParameter);

			// Stays true until FalconBluetoothNameParameterOnValueUpdated clears it on the first
			// Falcon name update.
			RequestUpdate = true;

			if (_bluetoothConnectionManager.IsConnected)
			{
				SendFalconMyDeviceName();
			}
		}

		private void _bluetoothConnectionManager_BluetoothConnected(object sender, EventArgs e)
		{
			SendFalconMyDeviceName();
		}

		private void FalconBluetoothNameParameterOnValueUpdated(object sender, uint id)
		{
			RequestUpdate = false;

			FirePropertyChangedEvent("FalconBluetoothName");
		}

		private void SendFalconMyDeviceName()
		{
			// A null device name is sent as an empty string, so this path never stores null in the
			// parameter.
			var name = _bluetoothConnectionManager.Device.Name == null
				? string.Empty
				: _bluetoothConnectionManager.Device.Name;

			_myBluetoothNameParameter.Value = name;
			FireParameterReadyToSendEvent(_myBluetoothNameParameter.Descriptor.Id);
		}

		public string FalconBluetoothName
		{
			get { return (string)_falconBluetoothNameParameter.Value; }
		}

		public string MyBluetoothName
		{
			get { return (string)_myBluetoothNameParameter.Value; }
			set
			{
				_myBluetoothNameParameter.Value = value;
				FireParameterReadyToSendEvent(_myBluetoothNameParameter.Descriptor.Id);
			}
		}
	}
}
