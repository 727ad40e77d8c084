/*
 * Declares a one-method COM interface whose UpdateInfoObject hands a CeEnterpriseVersion value to
 * the object behind it; because COM interop forwards the call, its effect is defined there and not
 * in managed code.
 */
namespace AlraLios.Enterprise {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("3AA085C5-96F4-4730-B270-0C6CAFB1E782")]
    internal interface ISVersionedInfoObject {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateInfoObject([System.Runtime.InteropServices.In()] CeEnterpriseVersion ver);
    }
}
