/*
 * Packs seven channel values into one 64-bit control word and raises a send request for it. Reset
 * instead raises a send request for the command parameter. Each channel is clamped, scaled to a
 * byte and shifted into its own byte lane.
 */
using System;
using Parameters;
using Portable.Common.Tools;
using Portable.SolreRex.Parameters;
using ContainerType = Parameters.ContainerType;

namespace Parameters
{
	public class ControlParameterContainer : ParameterContainer, IControl
	{
		private const double NORMALIZED_OUTPUT_RANGE = 100;
		private const double OUTPUT_RANGE = 50;
		private const double NEUTRAL_OUTPUT_POS = OUTPUT_RANGE + 100; // 150 for 50

		private NumericParameter _command;
		private NumericParameter _controlWord;

		public ControlParameterContainer(IFormsDevice device, NumericParameter command, NumericParameter controlWord) :
			base(device)
		{
			ContainerType = ContainerType.Control;
			_command = command;
			_controlWord = controlWord;
			Parameters.Add(_command);
			Parameters.Add(_controlWord);
			RequestUpdate = false;
		}

		public void Reset()
		{
			_command.SetValue(0);
			FireParameterReadyToSendEvent(_command.Descriptor.Id);
		}

		/// <summary>
		/// Clamps input to ±100, maps it onto midPoint ± range, then clamps to 0..midPoint+range-1,
		/// which is 0..255 for 128,128. For example, 50 gives 128+64=192, 100 gives 256 clamped to
		/// 255, and -100 gives 0. Math.Round uses banker's rounding at exact halves.
		/// </summary>
		private ulong Scale(double normalizedValue, long midPoint, long range)
		{
			long scaledValueSigned = 0;

			normalizedValue = Math.Max(-NORMALIZED_OUTPUT_RANGE, normalizedValue);
			normalizedValue = Math.Min(NORMALIZED_OUTPUT_RANGE, normalizedValue);

			scaledValueSigned = midPoint + (long) Math.Round((range*normalizedValue) / NORMALIZED_OUTPUT_RANGE);
			scaledValueSigned = Math.Max(0, scaledValueSigned);
			scaledValueSigned = Math.Min(midPoint + range - 1, scaledValueSigned);
			return (ulong) scaledValueSigned;
		}

		public void SetChannels(double ch0, double ch1, double ch2, double ch3, double ch4, double ch5, double ch6)
		{
			ulong value = 0;

			value |= Scale(ch0, 128, 128);
			value |= Scale(ch1, 128, 128) << 8;
			value |= Scale(ch2, 128, 128) << 16;
			value |= Scale(ch3, 128, 128) << 24;
			value |= Scale(ch4, 128, 128) << 32;
			value |= Scale(ch5, 128, 128) << 40;
			value |= Scale(ch6, 128, 128) << 48;

			// Channel 0 is in the lowest byte and the top byte stays zero; the eight bytes follow
			// the platform's BitConverter byte order.
			_controlWord.SetValue(BitConverter.GetBytes(value));
			FireParameterReadyToSendEvent(_controlWord.Descriptor.Id);
		}
	}
}
