/*
 * Builds the full container list once, at construction, from the factory and keeps it in factory
 * order: Bluetooth name, then control, then feedback.
 */
using System.Collections.Generic;
using System.Linq;
using Portable.Common.Tools;
using Portable.SolreRex.Parameters;
using Portable.Common.Communication.Bluetooth;

namespace Parameters
{
	public class MasterParameterContainer
	{
		public IList<IParameterContainer> Containers 
		{
			get; 
			private set;
		}

		public MasterParameterContainer(IFormsDevice formsDevice, IBluetoothConnectionManager bluetoothmanager)
		{
			Containers = ParameterContainers.GetParameterContainers(formsDevice, bluetoothmanager).ToList();
		}
	}
}
