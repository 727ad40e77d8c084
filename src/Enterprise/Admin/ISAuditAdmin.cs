/*
 * Declares the public audit settings contract: a per-server accessor, Commit, a Status flag, a log
 * directory and a read-only server kind.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISAuditAdmin
    {
        ServerAuditAdmin ServerAuditAdmin();
        void Commit();
        bool Status { get; set; }
        string LogDir { get; set; }
        string ServerKind { get; }
    }
}
