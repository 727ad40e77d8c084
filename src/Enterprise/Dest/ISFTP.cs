/*
 * Declares the calls that Ftp implements: delta text, localized title and description, and file
 * lists.
 */
using AlraLios.Enterprise.Dest;
namespace AlraLios.Enterprise.Dest
{
	#region Interface ISFtp
	public interface ISFtp
	{
		string GetDeltaEx(int nDeltaFlags);
		string GetMLTitle(int lLocaleVal);
		string GetMLTitleEx(int lLocaleVal,bool bFallBack);
		string GetMLDescription(int lLocaleVal);
		string GetMLDescriptionEx(int lLocaleVal,bool bFallBack);
		Files GetFilesEx(string bstrLocale,CeLocaleOptions locOptions);
		Files GetSourceFiles(CeLocaleOptions locOptions);
	}
	#endregion
}
