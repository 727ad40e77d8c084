/*
 * Names five integer identifiers from DISPID_VLT_BASE (2000) to 2004, one apart, so each member
 * equals the base plus its position.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0372_0004 {
        
        DISPID_VLT_BASE = 2000,
        
        DISPID_VLT_TABLEID = 2001,
        
        DISPID_VLT_TABLENAME = 2002,
        
        DISPID_VLT_TABLEFIELDS = 2003,
        
        DISPID_VLT_TABLEDIM = 2004,
    }
}
