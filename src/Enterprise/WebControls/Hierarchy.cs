/*
 * Byte-backed public enum of hierarchy kinds; None is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum Hierarchy : byte
	{
		None,
		Folder,
		Category
	}
}
