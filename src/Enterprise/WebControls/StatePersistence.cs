/*
 * Byte-backed public enum of state persistence choices; None is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum StatePersistence : byte
	{
		None,
		ViewState,
		WebSession
	}
}
