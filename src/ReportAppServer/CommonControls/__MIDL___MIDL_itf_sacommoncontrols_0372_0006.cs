/*
 * Names three integer identifiers: DISPID_VLI_BASE at 5000, then 5001 and 5002 just above it.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0372_0006 {
        
        DISPID_VLI_BASE = 5000,
        
        DISPID_VLI_GETLIST = 5001,
        
        DISPID_VLI_GETIMAGE = 5002,
    }
}
