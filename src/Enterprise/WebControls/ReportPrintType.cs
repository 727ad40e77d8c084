/*
 * Byte-backed public enum of print choices; None is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum ReportPrintType : byte
	{
		None,
		RaltaNix
	}
}
