/*
 * Contract every container meets: parameter list, id-carrying send request, update flag, container
 * kind, property-change notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Portable.SolreRex.Parameters;

namespace Parameters
{
	public interface IParameterContainer:INotifyPropertyChanged
	{
		event System.EventHandler<uint> ParameterReadyToSend;
		IList<ControllerParameter> Parameters { get; }
		bool RequestUpdate { get; set; }
		ContainerType ContainerType { get; }
	}
}
