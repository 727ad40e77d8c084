/*
 * Byte-backed public enum of three CSV section options; Export is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum CsvSectionsOptionType : byte
	{
		Export,
		ExportIsolated,
		DoNotExport
	}
}
