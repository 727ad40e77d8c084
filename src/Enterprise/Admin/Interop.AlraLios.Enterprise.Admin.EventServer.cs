/*
 * Declares a managed wrapper for a COM class, so `new` asks the runtime to create the COM object
 * registered under this class ID. Every member is extern with no managed body, and the runtime
 * carries each call to that object, converting BSTR results to strings and interface pointers to
 * managed interfaces.
 */
namespace AlraLios.Enterprise.Admin {

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport]
    [Guid("E5253689-AD49-417B-9B68-DCC493ACE9D0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class EventServerAdminClass : AlraLios.Enterprise.Admin.ISEventServerAdmin, AlraLios.Enterprise.Admin.EventServerAdminCoclass {
        
        /// <summary>
        /// The DispId values must match the type library's, since late-bound callers find members
        /// by these numbers.
        /// </summary>
        [DispId(101)]
        public virtual extern int FilePollTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(102)]
        public virtual extern string Hostname {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(103)]
        public virtual extern AlraLios.Enterprise.Admin.ISEventServerAdminFiles ListFileMonitored {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(104)]
        public virtual extern int Events {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Failure HRESULTs are turned into exceptions by the runtime, because PreserveSig is not
        /// set.
        /// </summary>
        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit();
    }
}
