/*
 * Declares six integer enums whose members are named as dispatch IDs, each enum occupying its own
 * numeric band: 200 to 4025, then the 10000s, 1000s, 2000s, 3000s and 5000s. Every enum after the
 * first starts with a _BASE member, and its other members count up from that base by one. The
 * enums hold constant values only and contain no behaviour.
 */
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
    /// <summary>
    /// FHidden marks the type as hidden in the COM type library, so type library browsers do not
    /// list it; every enum here carries the same flag.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0393_0001
    {
        DISPID_VL_MODEL = 200,
        DISPID_VL_UNDO_MANAGER = 202,
        DISPID_VL_ADD_TABLE = 300,
        DISPID_VL_REMOVE_TABLE = 301,
        DISPID_VL_REMOVE_LINK = 302,
        DISPID_VL_AUTO_ARRANGE = 400,
        DISPID_VL_SMART_LINKING = 401,
        DISPID_VL_PROMPT_LOCATE_TABLE = 410,
        /// <summary>
        /// Values are unique only within one enum: 2000 here equals DISPID_VLT_BASE in the table
        /// enum below, so a bare integer does not tell which enum it came from.
        /// </summary>
        DISPID_VL_NO_MODEL_MSG = 2000,
        DISPID_VL_NO_TABLE_MSG = 2001,
        /// <summary>
        /// From this base the run 4001 to 4025 has no gaps, so the next free value in this run is
        /// 4026.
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

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0393_0002
    {
        /// <summary>
        /// The later enums share one layout, with members starting at base plus one; for example,
        /// COUNT is 10000 + 1 = 10001.
        /// </summary>
        DISPID_VLC_BASE = 10000,
        DISPID_VLC_COUNT = 10001,
        DISPID_VLC_ITEM = 10002,
        DISPID_VLC__NEWENUM = 10003,
        DISPID_VLC_ADD = 10004,
        DISPID_VLC_FINDINDEXOF = 10005,
        DISPID_VLC_FINDINDEXOFBYID = 10006,
        DISPID_VLC_REMOVE = 10007,
        DISPID_VLC_REMOVEALL = 10008,
        DISPID_VLC_INSERT = 10009,
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0393_0003
    {
        DISPID_VLF_BASE = 1000,
        DISPID_VLF_FIELDID = 1001,
        DISPID_VLF_FIELDNAME = 1002,
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0393_0004
    {
        DISPID_VLT_BASE = 2000,
        DISPID_VLT_TABLEID = 2001,
        DISPID_VLT_TABLENAME = 2002,
        DISPID_VLT_TABLEFIELDS = 2003,
        DISPID_VLT_TABLEDIM = 2004,
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0393_0005
    {
        DISPID_VLL_BASE = 3000,
        DISPID_VLL_FROMFIELD = 3001,
        DISPID_VLL_TOFIELD = 3002,
        DISPID_VLL_ARROWDIRECTION = 3003,
        DISPID_VLL_FROMTABLE = 3004,
        DISPID_VLL_TOTABLE = 3005,
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0393_0006
    {
        DISPID_VLI_BASE = 5000,
        DISPID_VLI_GETLIST = 5001,
        DISPID_VLI_GETIMAGE = 5002,
    }
}
