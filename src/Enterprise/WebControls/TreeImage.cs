/*
 * Byte-backed public enum of tree image choices; None is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum TreeImage : byte
	{
		None,
		ShowWithItem,
		ShowAsNavigation
	}
}
