/*
 * Ids cast to uint for descriptors: control from 1101, connection and Bluetooth from 2000,
 * feedback 3001.
 */
namespace Parameters
{
	public enum ParameterId
	{
		CpChannel0Output = 1101,
		CpChannel1Output = 1102,
		CpChannel2Output = 1103,
		CpChannel3Output = 1104,
		CpChannel4Output = 1105,
		CpChannel5Output = 1106,
		CpChannel6Output = 1107,
		CpCommand = 1108,
		CpControlWord = 1109,

		FbSystemFeedback = 3001,

		ConnectionStatus = 2000,
		BluetoothDeviceName = 2001,//Falcon Bluetooth
		ConnecteBluetoothDeviceName = 2002,//My Bluetooth
	}
}
