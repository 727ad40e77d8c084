/*
 * Byte-backed public enum of two CSV export modes; Legacy is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum CsvExportModeType : byte
	{
		Legacy,
		Standard
	}
}
