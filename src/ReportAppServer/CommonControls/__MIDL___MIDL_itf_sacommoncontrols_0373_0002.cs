/*
 * COM dispatch identifiers for a collection with count, item, enumerator, add, find by index or
 * id, remove, remove-all and insert, numbered one after another from 10000.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0373_0002 {
        
        DISPID_VLC_BASE = 10000,
        
        DISPID_VLC_COUNT = 10001,
        
        DISPID_VLC_ITEM = 10002,
        
        /// <summary>
        /// The enumerator here is 10003 and the item is 10002. The other collection enum with base
        /// 10000 uses -4 and 0 for these instead.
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
