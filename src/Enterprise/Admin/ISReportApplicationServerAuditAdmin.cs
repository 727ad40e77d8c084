/*
 * Declares six writable boolean flags that pair success and failure for opening, saving and
 * creating reports.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISReportApplicationServerAuditAdmin
    {
        bool OpenReportSucceeded { get; set; }
        bool SaveReportSucceeded { get; set; }
        bool CreateReportSucceeded { get; set; }
        bool OpenReportFailed { get; set; }
        bool SaveReportFailed { get; set; }
        bool CreateReportFailed { get; set; }
    }
}
