/*
 * Wraps a COM lock-information object. The three read-only properties and getLockStatus are extern
 * calls answered by the COM object each time, with nothing stored on the managed side.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(((short)(2)))]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0BAA8121-0A26-4182-9614-206F3DBA9B60")]
    public class LockInfoClass : ISLockInfo, LockInfo {
        public virtual extern int CascadeLockedID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern int SessionID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern string SessionName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getLockStatus();
    }
}
