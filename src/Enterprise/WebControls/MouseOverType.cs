/*
 * Internal byte-backed enum of mouse-over kinds; Default is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
	internal enum MouseOverType : byte
	{
		Default,
		Auto,
		Hand,
		Text
	}
}
