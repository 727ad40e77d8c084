namespace AlraLios.Enterprise.Desktop.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISConnection
	{
		// Members the wrappers call that the type library import left out.
		string ApsName { get; }
		string AuthenticationMethod { get; }
		int FailedLogonCount { get; }
		System.DateTime LastAccess { get; }
		System.DateTime LastLogon { get; }
		string UserAlias { get; }
		int UserID { get; }
		// Members the wrappers call that the type library import left out.
		string get_DeltaEx(int nDeltaFlags);
		AlraLios.Enterprise.Internal.ISFiles get_FilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions);
		string get_MLDescription(int lLocaleVal);
		string get_MLDescriptionEx(int lLocaleVal, bool bFallBack);
		string get_MLTitle(int lLocaleVal);
		string get_MLTitleEx(int lLocaleVal, bool bFallBack);
		AlraLios.Enterprise.Internal.ISFiles get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions);
	}
}
