/*
 * Byte-backed public enum of pager placements; None is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum PagerVisibilityOption : byte
	{
        None,
        Header,
        Footer,
        HeaderAndFooter
	}
}
