/*
 * COM dispatch identifiers for a link between two tables: its from and to fields, arrow direction,
 * and from and to tables, numbered from a base of 3000.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0373_0005 {
        
        DISPID_VLL_BASE = 3000,
        
        DISPID_VLL_FROMFIELD = 3001,
        
        DISPID_VLL_TOFIELD = 3002,
        
        DISPID_VLL_ARROWDIRECTION = 3003,
        
        DISPID_VLL_FROMTABLE = 3004,
        
        DISPID_VLL_TOTABLE = 3005,
    }
}
