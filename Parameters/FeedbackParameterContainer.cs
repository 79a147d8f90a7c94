/*
 * Exposes the latest feedback record as TS and two battery flags, and raises property-change
 * notices whenever the feedback parameter updates. Before any feedback arrives, the getters report
 * 0 and false. The parameter's value cannot be set back to null, so the null check before each
 * cast still holds afterwards.
 */
using Portable.Common.Tools;
using Portable.SolreRex.Parameters;
using ContainerType = Parameters.ContainerType;

namespace Parameters
{
	public class FeedbackParameterContainer : ParameterContainer, IFeedback
	{
		private FeedbackParameter _feedbackParameter;

		public FeedbackParameterContainer(IFormsDevice device, FeedbackParameter feedbackParameter) :
			base(device)
		{
			ContainerType = ContainerType.Feedback;
			_feedbackParameter = feedbackParameter;
			Parameters.Add(_feedbackParameter);
			_feedbackParameter.ValueUpdated += _feedbackParameter_ValueUpdated;
			// Stays true; nothing in this container clears it, unlike the Bluetooth name
			// container.
			RequestUpdate = true;
		}

		public uint TS
		{
			get {
				uint result = 0;


				if (_feedbackParameter.Value != null) {
					result = ((FeedbackInfo)_feedbackParameter.Value).TS;
				}

				return result; }
		}

		public bool DeadBattery
		{
			get { 
				// DeadBattery is bit 0, mask 0x01; ErrorStatus 0x03 sets both flags, while 0x02
				// sets only LowBattery.
				const byte deadBatteryBit = 1 << (byte)ErrorFlags.DeadBattery;

				byte statusWord = 0;
				bool result = false;

				if (_feedbackParameter.Value != null) {
					statusWord = ((FeedbackInfo)_feedbackParameter.Value).ErrorStatus;
					result = (statusWord & deadBatteryBit) != 0;
				}

				return result; 
			}
		}

		public bool LowBattery
		{
			get { 
				// LowBattery is bit 1, mask 0x02.
				const byte lowBatteryBit = 1 << (byte)ErrorFlags.LowBattery;

				byte statusWord = 0;
				bool result = false;

				if (_feedbackParameter.Value != null) {
					statusWord = ((FeedbackInfo)_feedbackParameter.Value).ErrorStatus;
					result = (statusWord & lowBatteryBit) != 0;
				}

				return result; 
			}
		}

		/// <summary>
		/// Notifies for TS and both battery flags on every update, so a flag clearing is seen too.
		/// </summary>
		private void _feedbackParameter_ValueUpdated (object sender, uint e)
		{
			if (_feedbackParameter.Value != null) {
				FirePropertyChangedEvent ("TS");
				FirePropertyChangedEvent ("DeadBattery");
				FirePropertyChangedEvent ("LowBattery");
			}
		}

	}
}
