namespace AlraLios.Enterprise.Desktop.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISHyperlink
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs CorporateCategories { get; }
		string Hyperlink { get; set; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs PersonalCategories { get; }
		// Members the wrappers call that the type library import left out.
		string get_DeltaEx(int nDeltaFlags);
		AlraLios.Enterprise.Internal.ISFiles get_FilesEx(string bstrLocale, AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
		string get_MLDescription(int lLocaleVal);
		string get_MLDescriptionEx(int lLocaleVal, bool bFallBack);
		string get_MLTitle(int lLocaleVal);
		string get_MLTitleEx(int lLocaleVal, bool bFallBack);
		AlraLios.Enterprise.Internal.ISFiles get_SourceFiles(AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
	}
}
