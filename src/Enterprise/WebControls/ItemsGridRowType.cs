/*
 * Byte-backed public enum of grid row kinds; Header is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum ItemsGridRowType : byte
	{
		Header,
		Pager,
		Item,
		AlternatingItem,
		Folder,
		EmbeddedMessage
	}
}
