/*
 * Members serve as bit positions within ErrorStatus; ErrorFlagsCount counts them.
 */
namespace Parameters
{
	public enum ErrorFlags
	{
		DeadBattery,
		LowBattery,
		ErrorFlagsCount,
	}
}
