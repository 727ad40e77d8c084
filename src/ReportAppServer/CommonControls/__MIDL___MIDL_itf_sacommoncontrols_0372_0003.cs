/*
 * Names three integer identifiers: DISPID_VLF_BASE at 1000 and the two that follow it, 1001 and
 * 1002.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0372_0003 {
        
        DISPID_VLF_BASE = 1000,
        
        DISPID_VLF_FIELDID = 1001,
        
        DISPID_VLF_FIELDNAME = 1002,
    }
}
