/*
 * Names channels CH0 to CH7 plus an Invalid marker.
 */
namespace Parameters
{
	public enum ControlChanels
	{
		CH0,
		CH1,
		CH2,
		CH3,
		CH4,
		CH5,
		CH6,
		CH7,
		Invalid,
	}
}
