/*
 * Declares dispatch-ID constants for the COM interfaces of the common controls, grouped into int
 * enums that each carry a type-library flag. Members are plain numbers. Most enums start with a
 * BASE member and number the rest upward by one from it, so a caller picks an IDispatch member by
 * its integer value alone. The enums share no state and need no call order. Values such as 10000
 * and 1000 repeat across enums, so each number has meaning only within its own enum.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    /// <summary>
    /// The flag value 16 matches TypeLibTypeFlags.FHidden, which marks the type as hidden in the
    /// type library; it does not change the enum values.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0387_0001 : int {
        DISPID_FREC_BASE = 10000,
        
        DISPID_FREC_COUNT = 10001,
        
        /// <summary>
        /// Zero is the standard DISPID_VALUE, which makes the item accessor the default member of
        /// this collection.
        /// </summary>
        DISPID_FREC_ITEM = 0,
        
        /// <summary>
        /// Minus four is the standard DISPID_NEWENUM, which COM clients call to get an enumerator
        /// for for-each iteration.
        /// </summary>
        DISPID_FREC__NEWENUM = -4,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0387_0002 : int {
        /// <summary>
        /// Members run without gaps from this base, 1001 through 1021, so the last ID is base plus
        /// 21 and a member appended after it would take 1022.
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
    public enum __MIDL___MIDL_itf_sacommoncontrols_0390_0001 : int {
        /// <summary>
        /// Unlike the other enums, these IDs have gaps: a low group from 200 to 2001, with 201
        /// skipped, comes before the block numbered upward from DISPID_VL_BASE at 4000.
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
        /// From here on each member is the base plus its offset; for example, DISPID_VL_ICON is
        /// 4000 + 25 = 4025.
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
    public enum __MIDL___MIDL_itf_sacommoncontrols_0390_0002 : int {
        /// <summary>
        /// This uses the same 10000 base as the record collection enum above. Each enum is its own
        /// type, so C# accepts the repeat, but the bare number does not show which interface it
        /// belongs to.
        /// </summary>
        DISPID_VLC_BASE = 10000,
        
        DISPID_VLC_COUNT = 10001,
        
        DISPID_VLC_ITEM = 10002,
        
        /// <summary>
        /// Here the enumerator member takes 10003 from this collection's own sequence, not the
        /// standard -4 that DISPID_FREC__NEWENUM uses.
        /// </summary>
        DISPID_VLC__NEWENUM = 10003,
        
        DISPID_VLC_ADD = 10004,
        
        DISPID_VLC_FINDINDEXOF = 10005,
        
        DISPID_VLC_FINDINDEXOFBYID = 10006,
        
        DISPID_VLC_REMOVE = 10007,
        
        DISPID_VLC_REMOVEALL = 10008,
        
        DISPID_VLC_INSERT = 10009,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0390_0003 : int {
        /// <summary>
        /// The field, table, link and image enums start at bases 1000, 2000, 3000 and 5000, and
        /// each numbers its members upward by one from its base.
        /// </summary>
        DISPID_VLF_BASE = 1000,
        
        DISPID_VLF_FIELDID = 1001,
        
        DISPID_VLF_FIELDNAME = 1002,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0390_0004 : int {
        DISPID_VLT_BASE = 2000,
        
        DISPID_VLT_TABLEID = 2001,
        
        DISPID_VLT_TABLENAME = 2002,
        
        DISPID_VLT_TABLEFIELDS = 2003,
        
        /// <summary>
        /// TABLEDIM at 2004 is the last table ID, so the next free value in this enum is 2005.
        /// </summary>
        DISPID_VLT_TABLEDIM = 2004,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0390_0005 : int {
        DISPID_VLL_BASE = 3000,
        
        DISPID_VLL_FROMFIELD = 3001,
        
        DISPID_VLL_TOFIELD = 3002,
        
        DISPID_VLL_ARROWDIRECTION = 3003,
        
        DISPID_VLL_FROMTABLE = 3004,
        
        DISPID_VLL_TOTABLE = 3005,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0390_0006 : int {
        DISPID_VLI_BASE = 5000,
        
        DISPID_VLI_GETLIST = 5001,
        
        DISPID_VLI_GETIMAGE = 5002,
    }
}
