/*
 * Declares eight int-backed enums whose members are COM dispatch IDs, the numbers a late-bound
 * IDispatch caller passes to Invoke to reach a property or method. Nothing here runs, and the
 * values only matter to code that calls or implements the matching dispatch members. Most groups
 * have a _BASE member, with the rest numbered upward from base plus one, so a new entry continues
 * that sequence. Values repeat across groups, as 10000 and 1000 each appear twice, which compiles
 * because each group is a separate type.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    
    
    /// <summary>
    /// TypeLibTypeAttribute value 16 equals TypeLibTypeFlags.FHidden, so type-library browsers hide
    /// this enum, and every enum in this namespace carries the same flag.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0360_0001 {
        
        DISPID_FREC_BASE = 10000,
        
        DISPID_FREC_COUNT = 10001,
        
        /// <summary>
        /// Zero is the standard DISPID_VALUE, which makes ITEM the default member, so a late-bound
        /// call that names no member reaches it.
        /// </summary>
        DISPID_FREC_ITEM = 0,
        
        /// <summary>
        /// Minus four is the standard DISPID_NEWENUM, which a foreach or For Each over a COM object
        /// asks for to get its enumerator, so changing it stops enumeration.
        /// </summary>
        DISPID_FREC__NEWENUM = -4,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0360_0002 {
        
        /// <summary>
        /// The members after BASE run from 1001 to 1021 with no gaps, each being BASE plus its
        /// position, and new entries should keep that pattern.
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
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0363_0001 {
        
        /// <summary>
        /// The values from 200 to 2001 sit below DISPID_VL_BASE and have gaps, such as 201, so
        /// unlike the block after BASE they cannot be derived from it.
        /// </summary>
        DISPID_VL_MODEL = 200,
        
        DISPID_VL_UNDO_MANAGER = 202,
        
        DISPID_VL_ADD_TABLE = 300,
        
        DISPID_VL_REMOVE_TABLE = 301,
        
        DISPID_VL_REMOVE_LINK = 302,
        
        DISPID_VL_AUTO_ARRANGE = 400,
        
        DISPID_VL_SMART_LINKING = 401,
        
        DISPID_VL_PROMPT_LOCATE_TABLE = 410,
        
        DISPID_VL_NO_MODEL_MSG = 2000,
        
        DISPID_VL_NO_TABLE_MSG = 2001,
        
        /// <summary>
        /// From here on each member is 4000 plus its ordinal, ending with ICON at 4025.
        /// </summary>
        DISPID_VL_BASE = 4000,
        
        DISPID_VL_TABLES = 4001,
        
        DISPID_VL_LINKS = 4002,
        
        DISPID_VL_QUERYADDTABLE = 4003,
        
        DISPID_VL_ADDTABLE = 4004,
        
        DISPID_VL_QUERYREMOVETABLE = 4005,
        
        DISPID_VL_REMOVETABLE = 4006,
        
        DISPID_VL_QUERYADDLINK = 4007,
        
        DISPID_VL_ADDLINK = 4008,
        
        DISPID_VL_QUERYREMOVELINK = 4009,
        
        DISPID_VL_REMOVELINK = 4010,
        
        DISPID_VL_CREATETABLEDATAOBJECT = 4011,
        
        DISPID_VL_CREATEFIELDDATAOBJECT = 4012,
        
        DISPID_VL_GETTABLEIDOFDATAOBJECT = 4013,
        
        DISPID_VL_GETFIELDIDOFDATAOBJECT = 4014,
        
        DISPID_VL_SELECTEDTABLE = 4015,
        
        DISPID_VL_SELECTEDFIELDS = 4016,
        
        DISPID_VL_ADDTABLEOBJECT = 4017,
        
        DISPID_VL_SELECTEDLINK = 4018,
        
        DISPID_VL_CLEANUP = 4019,
        
        DISPID_VL_REFRESH_NAMES = 4020,
        
        DISPID_VL_SORT_FIELDS = 4021,
        
        DISPID_VL_OPTIONS = 4022,
        
        DISPID_VL_RENDERER = 4023,
        
        DISPID_VL_SHOWVIEW = 4024,
        
        DISPID_VL_ICON = 4025,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0363_0002 {
        
        DISPID_VLC_BASE = 10000,
        
        DISPID_VLC_COUNT = 10001,
        
        /// <summary>
        /// Unlike the first enum, ITEM and _NEWENUM here take the ordinary values 10002 and 10003
        /// instead of 0 and -4, so they are not the standard default-member and enumerator dispatch
        /// IDs.
        /// </summary>
        DISPID_VLC_ITEM = 10002,
        
        DISPID_VLC__NEWENUM = 10003,
        
        DISPID_VLC_ADD = 10004,
        
        DISPID_VLC_FINDINDEXOF = 10005,
        
        DISPID_VLC_FINDINDEXOFBYID = 10006,
        
        DISPID_VLC_REMOVE = 10007,
        
        DISPID_VLC_REMOVEALL = 10008,
        
        DISPID_VLC_INSERT = 10009,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0363_0003 {
        
        /// <summary>
        /// The bases 1000, 2000, 3000 and 5000 in this group and the next three keep their members
        /// in separate ranges, leaving room for 999 entries after each base.
        /// </summary>
        DISPID_VLF_BASE = 1000,
        
        DISPID_VLF_FIELDID = 1001,
        
        DISPID_VLF_FIELDNAME = 1002,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0363_0004 {
        
        DISPID_VLT_BASE = 2000,
        
        DISPID_VLT_TABLEID = 2001,
        
        DISPID_VLT_TABLENAME = 2002,
        
        DISPID_VLT_TABLEFIELDS = 2003,
        
        DISPID_VLT_TABLEDIM = 2004,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0363_0005 {
        
        DISPID_VLL_BASE = 3000,
        
        DISPID_VLL_FROMFIELD = 3001,
        
        DISPID_VLL_TOFIELD = 3002,
        
        DISPID_VLL_ARROWDIRECTION = 3003,
        
        DISPID_VLL_FROMTABLE = 3004,
        
        DISPID_VLL_TOTABLE = 3005,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_SACommonControls_0363_0006 {
        
        /// <summary>
        /// The base 5000 stays clear of the 4000 to 4025 block used by 0363_0001.
        /// </summary>
        DISPID_VLI_BASE = 5000,
        
        DISPID_VLI_GETLIST = 5001,
        
        DISPID_VLI_GETIMAGE = 5002,
    }
}
