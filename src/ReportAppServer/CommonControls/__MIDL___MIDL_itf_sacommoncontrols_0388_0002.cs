/*
 * Gives names to the integer dispatch identifiers from 1000 to 1021. They cover get and set pairs
 * for field relations, selections, value texts and second value texts, multiple value texts,
 * resetting and cleanup.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    /// <summary>
    /// The short 16 is the TypeLibTypeFlags FHidden flag, so type library export marks this enum
    /// hidden.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0388_0002 : int {
        
        /// <summary>
        /// Each other member is this base plus an offset from 1 to 21 with no gaps. Because the
        /// enum is int, each value fits a 32-bit dispatch identifier.
        /// </summary>
        DISPID_FRE_BASE = 1000,
        
        DISPID_FRE_GETFIELDNAME = 1001,
        
        DISPID_FRE_GETNUMRELATIONS = 1002,
        
        DISPID_FRE_GETRELATIONCATEGORY = 1003,
        
        DISPID_FRE_GETRELATIONNAME = 1004,
        
        DISPID_FRE_GETRELATION = 1005,
        
        DISPID_FRE_SETRELATION = 1006,
        
        DISPID_FRE_GETBROWSEVALUETEXTS = 1007,
        
        DISPID_FRE_GETNUMSELECTIONS = 1008,
        
        DISPID_FRE_GETSELECTIONNAME = 1009,
        
        DISPID_FRE_GETSELECTION = 1010,
        
        DISPID_FRE_SETSELECTION = 1011,
        
        DISPID_FRE_GETVALUETEXT = 1012,
        
        DISPID_FRE_SETVALUETEXT = 1013,
        
        DISPID_FRE_GETVALUE2TEXT = 1014,
        
        DISPID_FRE_SETVALUE2TEXT = 1015,
        
        DISPID_FRE_GETMULTIPLEVALUETEXTS = 1016,
        
        DISPID_FRE_ADDMULTIPLEVALUETEXT = 1017,
        
        DISPID_FRE_REMOVEMULTIPLEVALUETEXT = 1018,
        
        DISPID_FRE_RESETVALUES = 1019,
        
        DISPID_FRE_BROWSEVALUETEXTHAVECHANGED = 1020,
        
        DISPID_FRE_CLEANUP = 1021,
    }
}
