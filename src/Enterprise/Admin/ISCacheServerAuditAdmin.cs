/*
 * Declares two writable boolean flags, one for successful and one for failed views.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISCacheServerAuditAdmin
    {
        bool ViewSucceeded { get; set; }
        bool ViewFailed { get; set; }
    }
}
