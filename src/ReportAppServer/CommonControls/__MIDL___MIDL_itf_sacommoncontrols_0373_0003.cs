/*
 * COM dispatch identifiers for a field entry's id and name, numbered from a base of 1000.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0373_0003 {
        
        DISPID_VLF_BASE = 1000,
        
        DISPID_VLF_FIELDID = 1001,
        
        DISPID_VLF_FIELDNAME = 1002,
    }
}
