/*
 * Declares a managed wrapper for a COM coclass identified by the GUID below. Constructing
 * FileServerAdminClass asks COM to create that object, and the runtime forwards every member call
 * to it; none of these members runs in managed code. A string value and an int value are each
 * exposed twice: once as a readable and writable property, and once as a separate read-only
 * property with its own dispatch id. The other members only read values, one of them returns a
 * further COM interface, and Commit takes no arguments and returns nothing.
 */
namespace AlraLios.Enterprise.Admin {
    /// <summary>
    /// ComImport with ClassInterfaceType.None means no class interface is generated, so callers
    /// reach the object through the two interfaces it implements. A failing HRESULT from any member
    /// surfaces as an exception rather than as a return code.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("41CB9B77-F2EA-40BB-AAAC-F33545E7F7B2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal class FileServerAdminClass : AlraLios.Enterprise.Admin.ISFileRepositoryServerAdmin, AlraLios.Enterprise.Admin.FileServerAdminCoclass {

        /// <summary>
        /// This is the read/write counterpart of RootDirectory, which uses dispatch id 114. Strings
        /// cross as BSTRs in both directions, and the setter's In attribute marshals the value only
        /// into the call.
        /// </summary>
        public virtual extern string RootDirectoryUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(101)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(101)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Get and set share dispatch id 102, unlike MaxIdleTime, which is read-only under id 115.
        /// The int passes by value, so it needs no marshaling attribute.
        /// </summary>
        public virtual extern int MaxIdleTimeUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(102)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(102)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        public virtual extern string Hostname {
            [System.Runtime.InteropServices.DispIdAttribute(103)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Byte counts come back as double. A double holds every whole number exactly only up to
        /// 2^53, about 9.0e15, so larger values may lose their lowest digits.
        /// </summary>
        public virtual extern double BytesWritten {
            [System.Runtime.InteropServices.DispIdAttribute(105)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        public virtual extern double BytesSent {
            [System.Runtime.InteropServices.DispIdAttribute(106)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The result is marshaled as an interface pointer, which the runtime wraps in an object
        /// typed as ISFRSAdminFiles. Each read is a separate call to the COM object.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Admin.ISFRSAdminFiles ListActiveFiles {
            [System.Runtime.InteropServices.DispIdAttribute(107)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        public virtual extern int ClientConnections {
            [System.Runtime.InteropServices.DispIdAttribute(108)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        public virtual extern double AvailableDiskSpace {
            [System.Runtime.InteropServices.DispIdAttribute(110)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        public virtual extern double DiskSpaceLeft {
            [System.Runtime.InteropServices.DispIdAttribute(111)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        public virtual extern double TotalDiskSpace {
            [System.Runtime.InteropServices.DispIdAttribute(112)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        public virtual extern double AvailableDiskPercent {
            [System.Runtime.InteropServices.DispIdAttribute(113)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        public virtual extern string RootDirectory {
            [System.Runtime.InteropServices.DispIdAttribute(114)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        public virtual extern int MaxIdleTime {
            [System.Runtime.InteropServices.DispIdAttribute(115)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Commit takes no arguments and returns nothing. Like the properties, it is dispatched
        /// under its own id, 120, and reports failure only by throwing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Commit();
    }
}
