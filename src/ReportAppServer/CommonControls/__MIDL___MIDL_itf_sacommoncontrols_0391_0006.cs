/*
 * Gives names to the dispatch identifiers for getting a list and an image at 5001 and 5002, above
 * a base of 5000.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0391_0006 : int {
        
        DISPID_VLI_BASE = 5000,
        
        DISPID_VLI_GETLIST = 5001,
        
        DISPID_VLI_GETIMAGE = 5002,
    }
}
