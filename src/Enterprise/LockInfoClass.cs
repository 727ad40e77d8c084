/*
 * Creatable COM class (type flag 2) whose only member, getLockStatus, returns an int fetched from
 * the underlying object. The class keeps no fields, so each call asks the COM object again.
 */
namespace AlraLios.Enterprise {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("FF72E06B-A31C-4524-A12F-7BD2F7AF7A32")]
    internal class LockInfoClass : ISLockInfo, AlraLios.Enterprise.LockInfoCoclass {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int getLockStatus();
    }
}
