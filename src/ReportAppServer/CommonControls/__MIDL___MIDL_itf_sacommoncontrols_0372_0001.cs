/*
 * Names integer identifiers in separate numeric bands: small groups at 200, 300, 400, 410 and
 * 2000, then a contiguous run from DISPID_VL_BASE (4000) to 4025. No value repeats, so each
 * constant maps to exactly one number.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0372_0001 {
        
        DISPID_VL_MODEL = 200,
        
        /// <summary>
        /// 202 follows 200 directly, and 201 is not used by this enum.
        /// </summary>
        DISPID_VL_UNDO_MANAGER = 202,
        
        /// <summary>
        /// ADD_TABLE (300) and DISPID_VL_ADDTABLE (4004) are different values despite the
        /// near-identical names, and REMOVE_TABLE (301) and REMOVETABLE (4006) differ in the same
        /// way.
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
        /// Values from here on run from 4000 to 4025, one apart; the smaller values above are not
        /// offsets from this base.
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
        
        /// <summary>
        /// Last of the run, 25 above DISPID_VL_BASE.
        /// </summary>
        DISPID_VL_ICON = 4025,
    }
}
