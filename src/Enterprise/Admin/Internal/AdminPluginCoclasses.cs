namespace AlraLios.Enterprise.Admin.Internal
{
    // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
    public interface AuditAdmin : ISAuditAdmin {}
    public interface CMSAuditAdmin : ISCMSAuditAdmin {}
    public interface CacheServerAuditAdmin : ISCacheServerAuditAdmin {}
    public interface EventServerAuditAdmin : ISEventServerAuditAdmin {}
    public interface JobServerAuditAdmin : ISJobServerAuditAdmin {}
    public interface ReportApplicationServerAuditAdmin : ISReportApplicationServerAuditAdmin {}
    public interface WebiServerAuditAdmin : ISWebiServerAuditAdmin {}
}
