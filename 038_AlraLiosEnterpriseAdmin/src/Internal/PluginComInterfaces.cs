namespace AlraLios.Enterprise.Admin.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISWebiServerAuditAdmin
	{
	}
	public interface ISReportApplicationServerAuditAdmin
	{
	}
	public interface ISCacheServerAuditAdmin
	{
	}
	public interface ISJobServerAuditAdmin
	{
	}
	public interface ISCMSAuditAdmin
	{
	}
	public interface ISEventServerAuditAdmin
	{
	}
}
