/*
 * Names four integer identifiers: base 10000 and count 10001, while ITEM and _NEWENUM take COM's
 * reserved default-member (0) and enumerator (-4) IDs.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0369_0001 {
        
        DISPID_FREC_BASE = 10000,
        
        DISPID_FREC_COUNT = 10001,
        
        DISPID_FREC_ITEM = 0,
        
        DISPID_FREC__NEWENUM = -4,
    }
}
