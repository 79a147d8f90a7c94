/*
 * Exposes the read-only Falcon name and the settable local name.
 */
namespace Parameters
{
	public interface IBluetoothNameParameters:IParameterContainer
	{
		string FalconBluetoothName { get; }

		string MyBluetoothName { get; set; }
	}
}
