/*
 * Gives names to three integer dispatch identifiers for a field: a base of 1000, and its
 * identifier and name at 1001 and 1002.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0391_0003 : int {
        
        DISPID_VLF_BASE = 1000,
        
        DISPID_VLF_FIELDID = 1001,
        
        DISPID_VLF_FIELDNAME = 1002,
    }
}
