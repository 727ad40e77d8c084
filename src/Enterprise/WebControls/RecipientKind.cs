/*
 * Internal byte-backed enum of recipient kinds; None is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
	internal enum RecipientKind : byte
	{
		None,
		Users,
		Groups
	}
}
