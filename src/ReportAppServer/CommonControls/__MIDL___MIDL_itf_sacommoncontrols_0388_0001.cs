/*
 * Gives names to the integer dispatch identifiers for a collection's base, count, item and
 * enumerator members.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0388_0001 : int {
        
        DISPID_FREC_BASE = 10000,
        
        DISPID_FREC_COUNT = 10001,
        
        /// <summary>
        /// 0 is the COM DISPID_VALUE, which marks the default member.
        /// </summary>
        DISPID_FREC_ITEM = 0,
        
        /// <summary>
        /// -4 is the COM DISPID_NEWENUM.
        /// </summary>
        DISPID_FREC__NEWENUM = -4,
    }
}
