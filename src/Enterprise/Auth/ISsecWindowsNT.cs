/*
 * Declares the public contract for seven read-write settings and seven lookup methods that take
 * locale or flag arguments. secWindowsNT implements it by forwarding each member to a COM object.
 */
namespace AlraLios.Enterprise.Auth
{
    
    
    public interface ISsecWindowsNT
    {
        bool AliasAutoAdd
        {
            get;
            set;
        }
        
        int Availability
        {
            get;
            set;
        }
        
        string DefaultDomain
        {
            get;
            set;
        }
        
        string MappedGroups
        {
            get;
            set;
        }
        
        bool ImportUsers
        {
            get;
            set;
        }
        
        bool CreateNamedUsers
        {
            get;
            set;
        }
        
        bool EnableSSO
        {
            get;
            set;
        }
        
        string GetDeltaEx(int nDeltaFlags);
        
        string GetMLTitle(int lLocaleVal);
        
        string GetMLTitleEx(int lLocaleVal, bool bFallBack);
        
        string GetMLDescription(int lLocaleVal);
        
        string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
        
        /// <summary>
        /// Returns the public Files wrapper. In secWindowsNT a null COM result comes back as null
        /// rather than as a wrapper.
        /// </summary>
        AlraLios.Enterprise.Files GetFilesEx(
                    string bstrLocale, 
                    AlraLios.Enterprise.CeLocaleOptions locOptions);
        
        AlraLios.Enterprise.Files GetSourceFiles(
                    AlraLios.Enterprise.CeLocaleOptions locOptions);
    }
}
