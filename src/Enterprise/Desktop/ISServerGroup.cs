/*
 * Public contract for a server group: locale-based title and description text, file lists, and
 * three collections. The GetML methods take a locale value, and their Ex forms add a fallback
 * flag.
 */
namespace AlraLios.Enterprise.Desktop {
	public interface ISServerGroup
	{
		string GetDeltaEx( int nDeltaFlags );
		string GetMLTitle( int lLocaleVal );
		string GetMLTitleEx( int lLocaleVal, bool bFallBack );
		string GetMLDescription( int lLocaleVal );
		string GetMLDescriptionEx( int lLocaleVal, bool bFallBack );
		Files GetFilesEx( string bstrLocale, CeLocaleOptions locOptions );
		Files GetSourceFiles( CeLocaleOptions locOptions );
		AlraLios.Enterprise.Desktop.GroupServers Servers
			{
				get;
			}
		AlraLios.Enterprise.Desktop.ServerGroupAssociates SubGroups
			{
				get;
			}
		AlraLios.Enterprise.Desktop.ServerGroupAssociates ServerIDs
			{
				get;
			}
	}
}
