/*
 * Names six integer identifiers: DISPID_VLL_BASE at 3000 and five members at 3001 to 3005.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0372_0005 {
        
        DISPID_VLL_BASE = 3000,
        
        DISPID_VLL_FROMFIELD = 3001,
        
        DISPID_VLL_TOFIELD = 3002,
        
        /// <summary>
        /// ARROWDIRECTION (3003) sits between the field pair (3001, 3002) and the table pair (3004,
        /// 3005).
        /// </summary>
        DISPID_VLL_ARROWDIRECTION = 3003,
        
        DISPID_VLL_FROMTABLE = 3004,
        
        DISPID_VLL_TOTABLE = 3005,
    }
}
