/*
 * Declares ISInfoAdmin, the interface that the CmsAdmin coclass extends. It holds sixteen string
 * properties, fourteen int properties and one ISStringEnum. Every member has only a getter, so
 * wrappers read these values and cannot set any of them through this interface.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISInfoAdmin
	{
		// Members the wrappers call that the type library import left out.
		string APSBuildDate { get; }
		string APSDatabaseName { get; }
		string APSDatabaseServerName { get; }
		string APSDatabaseUserName { get; }
		string APSDataSourceName { get; }
		string APSPrivateBuildNumber { get; }
		string APSProductVersion { get; }
		string APSResourceVersion { get; }
		string BuildDate { get; }
		/// <summary>
		/// ClusterMembers is the only member that is not a string or an int; its ISStringEnum type
		/// comes from AlraLios.Enterprise.Internal.
		/// </summary>
		AlraLios.Enterprise.Internal.ISStringEnum ClusterMembers { get; }
		string DatabaseName { get; }
		string DatabaseServerName { get; }
		string DatabaseUserName { get; }
		string DataSourceName { get; }
		int FailedJobs { get; }
		int LicensesConcurrent { get; }
		int LicensesDesigners { get; }
		int LicensesNamedUsers { get; }
		int LicensesProcessors { get; }
		int PendingJobs { get; }
		string PrivateBuildNumber { get; }
		string ProductVersion { get; }
		string ResourceVersion { get; }
		int RunningJobs { get; }
		int SuccessJobs { get; }
		int UserConnectedConcurrent { get; }
		int UserConnectedNamedUsers { get; }
		int UserExistingConcurrent { get; }
		int UserExistingNamedUsers { get; }
		int UserTokenConnections { get; }
		int WaitingJobs { get; }
	}
}
