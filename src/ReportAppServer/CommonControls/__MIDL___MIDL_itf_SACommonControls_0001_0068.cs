/*
 * Declares two enums of COM dispatch identifiers, each marked hidden in the type library so that
 * type browsers do not list it. The values are plain integer constants; nothing here dispatches on
 * them, so editing one changes the ID that an IDispatch caller must pass.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0068_0001 {
        
        /// <summary>
        /// The collection block starts from a base of 10000, and Count is base plus one.
        /// </summary>
        DISPID_FREC_BASE = 10000,
        
        DISPID_FREC_COUNT = 10001,
        
        /// <summary>
        /// Zero is the COM DISPID_VALUE, so Item acts as the default member; the -4 below is the
        /// reserved DISPID_NEWENUM that enumeration uses.
        /// </summary>
        DISPID_FREC_ITEM = 0,
        
        DISPID_FREC__NEWENUM = -4,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0068_0002 {
        
        /// <summary>
        /// Dispatch IDs must stay distinct within an interface, so after the base of 1000 each
        /// member takes the next integer, from 1001 up to 1021.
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
