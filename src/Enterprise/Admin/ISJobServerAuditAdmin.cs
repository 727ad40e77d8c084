/*
 * Declares writable boolean flags for job success, job failure and failure with retry.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISJobServerAuditAdmin
    {
        bool JobSucceeded { get; set; }
        bool JobFailed { get; set; }
        bool JobFailedButRetried { get; set; }
    }
}
