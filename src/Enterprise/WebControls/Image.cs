/*
 * Byte-backed public enum of image display choices; None is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum Image : byte
	{
		None,
		Icon,
		Thumbnail
	}
}
