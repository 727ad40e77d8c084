/*
 * Byte-backed public enum of sort directions; Ascending is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum SortDirection : byte
	{
		Ascending,
		Descending
	}
}
