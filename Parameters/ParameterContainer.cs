/*
 * Base for containers, whose subclasses fill the initially empty Parameters list. One protected
 * helper raises ParameterReadyToSend with a parameter id. The other raises PropertyChanged through
 * the device's FireOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Portable.Common.Tools;
using Portable.SolreRex.Parameters;
using System.Runtime.CompilerServices;

namespace Parameters
{
	public class ParameterContainer : IParameterContainer
	{
		private readonly IFormsDevice _device;

		public ParameterContainer(IFormsDevice device)
		{
			_device = device;
			Parameters = new List<ControllerParameter>();
		}

		public event EventHandler<uint> ParameterReadyToSend;
		public IList<ControllerParameter> Parameters { get; protected set; }
		public bool RequestUpdate { get; set; }
		/// <summary>
		/// Stays BluetoothName, value zero, unless a subclass sets it.
		/// </summary>
		public ContainerType ContainerType { get; protected set; }


		#region INotifyPropertyChanged Interface
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		/// <summary>
		/// With no argument, CallerMemberName supplies the calling property's name.
		/// </summary>
		protected void FirePropertyChangedEvent([CallerMemberName] string property = null)
		{
			_device.FireOnUiThread (PropertyChanged, this, new PropertyChangedEventArgs (property));
		}

		protected void FireParameterReadyToSendEvent(uint id)
		{
			EventsHelper.Fire(ParameterReadyToSend, this, id);
		}
	}
}
