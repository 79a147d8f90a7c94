/*
 * Contract for writing seven channel values and resetting the command.
 */
namespace Parameters
{
	public interface IControl:IParameterContainer
	{
		void SetChannels(double ch0, double ch1, double ch2, double ch3, double ch4, double ch5, double ch6);

		void Reset();
	}
}
