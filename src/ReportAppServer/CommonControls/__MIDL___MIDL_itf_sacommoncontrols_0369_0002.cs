/*
 * Names the integer identifiers for one member set: DISPID_FRE_BASE is 1000 and each further
 * member takes the next number, 1001 through 1021, with no gaps or repeats.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The flag value 16 is TypeLibTypeFlags.FHidden, which marks the enum as hidden in type
    /// library browsers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0369_0002 {
        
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
        
        /// <summary>
        /// The VALUE2TEXT members (1014, 1015) are separate from the VALUETEXT members (1012,
        /// 1013), though their names differ only by the 2.
        /// </summary>
        DISPID_FRE_GETVALUE2TEXT = 1014,
        
        DISPID_FRE_SETVALUE2TEXT = 1015,
        
        DISPID_FRE_GETMULTIPLEVALUETEXTS = 1016,
        
        DISPID_FRE_ADDMULTIPLEVALUETEXT = 1017,
        
        DISPID_FRE_REMOVEMULTIPLEVALUETEXT = 1018,
        
        DISPID_FRE_RESETVALUES = 1019,
        
        DISPID_FRE_BROWSEVALUETEXTHAVECHANGED = 1020,
        
        /// <summary>
        /// Ends the run at 1021, which is 21 above DISPID_FRE_BASE.
        /// </summary>
        DISPID_FRE_CLEANUP = 1021,
    }
}
