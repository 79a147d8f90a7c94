/*
 * Exposes TS and the two battery flags decoded from feedback.
 */
namespace Parameters
{
	public interface IFeedback : IParameterContainer
	{
		uint TS { get; }
		bool LowBattery { get; }
		bool DeadBattery { get; }
	}
}
