/*
 * Gives names to the integer dispatch identifiers for a list collection: count, item, enumerator,
 * add, two finds, remove, remove-all and insert, at 10000 plus 1 to 9.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0391_0002 : int {
        
        DISPID_VLC_BASE = 10000,
        
        DISPID_VLC_COUNT = 10001,
        
        DISPID_VLC_ITEM = 10002,
        
        /// <summary>
        /// The collection enum at 0388 uses -4 for its enumerator, but here the enumerator is a
        /// plain offset, 10003.
        /// </summary>
        DISPID_VLC__NEWENUM = 10003,
        
        DISPID_VLC_ADD = 10004,
        
        DISPID_VLC_FINDINDEXOF = 10005,
        
        DISPID_VLC_FINDINDEXOFBYID = 10006,
        
        DISPID_VLC_REMOVE = 10007,
        
        DISPID_VLC_REMOVEALL = 10008,
        
        DISPID_VLC_INSERT = 10009,
    }
}
