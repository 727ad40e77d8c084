/*
 * Declares six hidden enums of COM dispatch identifiers, each holding a _BASE member and further
 * members numbered upward from it. Every value is written out explicitly, so an ID depends only on
 * its own literal and never on its position in the enum.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0071_0001 {
        
        /// <summary>
        /// This block mixes low IDs (200 to 410, then 2000 and 2001) with a run that starts at its
        /// base of 4000 further down.
        /// </summary>
        DISPID_VL_MODEL = 200,
        
        DISPID_VL_UNDO_MANAGER = 202,
        
        /// <summary>
        /// The low IDs are grouped by hundreds: 200 and 202, then 300 to 302, then 400, 401 and
        /// 410.
        /// </summary>
        DISPID_VL_ADD_TABLE = 300,
        
        DISPID_VL_REMOVE_TABLE = 301,
        
        DISPID_VL_REMOVE_LINK = 302,
        
        DISPID_VL_AUTO_ARRANGE = 400,
        
        DISPID_VL_SMART_LINKING = 401,
        
        DISPID_VL_PROMPT_LOCATE_TABLE = 410,
        
        DISPID_VL_NO_MODEL_MSG = 2000,
        
        DISPID_VL_NO_TABLE_MSG = 2001,
        
        /// <summary>
        /// From this base each member is 4000 plus an offset, for example TABLES at 4001 and ICON
        /// at 4025.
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
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0071_0002 {
        
        DISPID_VLC_BASE = 10000,
        
        DISPID_VLC_COUNT = 10001,
        
        DISPID_VLC_ITEM = 10002,
        
        /// <summary>
        /// ITEM and _NEWENUM take 10002 and 10003 here rather than the reserved 0 and -4 used by
        /// the FREC block, so a caller must pass exactly these values.
        /// </summary>
        DISPID_VLC__NEWENUM = 10003,
        
        DISPID_VLC_ADD = 10004,
        
        DISPID_VLC_FINDINDEXOF = 10005,
        
        DISPID_VLC_FINDINDEXOFBYID = 10006,
        
        DISPID_VLC_REMOVE = 10007,
        
        DISPID_VLC_REMOVEALL = 10008,
        
        DISPID_VLC_INSERT = 10009,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0071_0003 {
        
        /// <summary>
        /// Each of the remaining four blocks has its own base (1000, 2000, 3000 and 5000), and
        /// members count up by one from it.
        /// </summary>
        DISPID_VLF_BASE = 1000,
        
        DISPID_VLF_FIELDID = 1001,
        
        DISPID_VLF_FIELDNAME = 1002,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0071_0004 {
        
        DISPID_VLT_BASE = 2000,
        
        DISPID_VLT_TABLEID = 2001,
        
        DISPID_VLT_TABLENAME = 2002,
        
        DISPID_VLT_TABLEFIELDS = 2003,
        
        /// <summary>
        /// TABLEDIM at 2004 closes this block, giving four members after the base.
        /// </summary>
        DISPID_VLT_TABLEDIM = 2004,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0071_0005 {
        
        DISPID_VLL_BASE = 3000,
        
        DISPID_VLL_FROMFIELD = 3001,
        
        DISPID_VLL_TOFIELD = 3002,
        
        /// <summary>
        /// ARROWDIRECTION (3003) sits between the field and table members. Because every value is
        /// explicit, reordering these lines would leave each ID unchanged.
        /// </summary>
        DISPID_VLL_ARROWDIRECTION = 3003,
        
        DISPID_VLL_FROMTABLE = 3004,
        
        DISPID_VLL_TOTABLE = 3005,
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_SACommonControls_0001_0071_0006 {
        
        /// <summary>
        /// This block starts at 5000, above the 1000, 2000 and 3000 bases used by the three blocks
        /// before it.
        /// </summary>
        DISPID_VLI_BASE = 5000,
        
        DISPID_VLI_GETLIST = 5001,
        
        DISPID_VLI_GETIMAGE = 5002,
    }
}
