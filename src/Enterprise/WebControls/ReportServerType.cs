/*
 * Byte-backed public enum of two report server kinds; ReportApplicationServer is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum ReportServerType : byte
	{
        ReportApplicationServer,
        PageServer
	}
}
