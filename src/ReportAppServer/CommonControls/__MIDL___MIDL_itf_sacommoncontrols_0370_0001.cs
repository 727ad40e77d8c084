/*
 * COM dispatch identifiers for a collection's base, count, default item and enumerator, with the
 * enum hidden from type-library browsers.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum __MIDL___MIDL_itf_sacommoncontrols_0370_0001 {
        
        DISPID_FREC_BASE = 10000,
        
        DISPID_FREC_COUNT = 10001,
        
        /// <summary>
        /// Zero is the standard COM DISPID_VALUE, so Item acts as the default member.
        /// </summary>
        DISPID_FREC_ITEM = 0,
        
        /// <summary>
        /// Minus four is the standard COM DISPID_NEWENUM, which lets callers enumerate the
        /// collection with for-each.
        /// </summary>
        DISPID_FREC__NEWENUM = -4,
    }
}
