/*
 * Container kinds; BluetoothName, value zero, is the default.
 */
namespace Parameters
{
	public enum ContainerType
	{
		BluetoothName,
		Control,
		Feedback
	}
}
