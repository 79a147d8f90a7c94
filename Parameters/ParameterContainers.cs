/*
 * Factory that builds each container with newly created parameters and descriptors, each tied to
 * an id from ParameterId. GetParameterContainers returns them in a fixed order: one Bluetooth name
 * container, then control, then feedback. Each call makes new instances, so a second call also
 * subscribes another name container to the connection manager's events.
 */
namespace Parameters
{
	using System;
	using System.Collections.Generic;

	using Portable.Common.Communication.Bluetooth;
	using Portable.Common.Tools;
	using Portable.SolreRex.Parameters;

	public class ParameterContainers
	{
		public static IEnumerable<IParameterContainer> GetParameterContainers(IFormsDevice device, IBluetoothConnectionManager bluetoothConnectionManager)
		{
			var result = new List<IParameterContainer>();
			result.AddRange(GetBluetoothNameContainers(device, bluetoothConnectionManager));
			result.Add(GetControlContainers(device));
			result.Add(GetFeedbackContainers(device));
			return result;
		}

		private static IEnumerable<IParameterContainer> GetBluetoothNameContainers(IFormsDevice device,
			IBluetoothConnectionManager bluetoothConnectionManager)
		{
			// A list of the derived interface is returned as IEnumerable<IParameterContainer>
			// through interface covariance.
			var result = new List<IBluetoothNameParameters>();
			result.Add(
				new BluetoothNameParameters(device, bluetoothConnectionManager,
					new StringParameter(new StringParameterDescriptor((uint)ParameterId.BluetoothDeviceName, "Falcon Bluetooth")),
					new StringParameter(new StringParameterDescriptor((uint)ParameterId.ConnecteBluetoothDeviceName, "My Bluetooth"))));

			return result;
		}

		public static IControl GetControlContainers(IFormsDevice device)
		{
			// The control word is declared 64-bit with size 8, matching the eight bytes
			// SetChannels writes; the command is one byte.
			return new ControlParameterContainer(device,
				new NumericParameter(new NumericParameterDescriptor(ParameterType.Unsigned8Bit, (uint)ParameterId.CpCommand, "Command", false, 1)),
				new NumericParameter(new NumericParameterDescriptor(ParameterType.Unsigned64Bit, (uint)ParameterId.CpControlWord, "ControlWord", false, 8)));
		}

		public static IFeedback GetFeedbackContainers(IFormsDevice device)
		{
			return new FeedbackParameterContainer(device, 
				new FeedbackParameter(new FeedbackParameterDescriptor((uint)ParameterId.FbSystemFeedback, "SystemFeedback")));
		}
	}
}
