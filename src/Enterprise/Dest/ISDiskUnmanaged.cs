/*
 * Declares the disk destination plugin calls: a delta string chosen by flags, file collections
 * selected by locale options, and titles and descriptions by locale value, with optional fallback.
 */
namespace AlraLios.Enterprise.Dest
{
    public interface ISDiskUnmanaged
    {
        string GetDeltaEx(int nDeltaFlags);
        Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);
        string GetMLDescription(int lLocaleVal);
        string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
        string GetMLTitle(int lLocaleVal);
        string GetMLTitleEx(int lLocaleVal, bool bFallBack);
        Files GetSourceFiles(CeLocaleOptions locOptions);
    }
}
