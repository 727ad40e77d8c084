/*
 * Internal byte-backed enum of visibility states; Default is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
	internal enum Visibility : byte
	{
		Default,
		Visible,
		Hidden,
		Collapsed
	}
}
