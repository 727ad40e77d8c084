/*
 * Declares a creatable COM class that describes one extended error. It exposes the interface id
 * and source it came from, a message, an enumeration of error strings, a discriminant and a
 * supplementary error object. Every member is a read-only getter whose body the runtime supplies
 * by calling into the COM object.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("FBA74C31-C3C2-11D3-9C02-00902719148B"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    internal class ExtendedErrorInfoClass : ISExtendedErrorInfo, ExtendedErrorInfoCoclass
    {
        /// <summary>
        /// BStr getters copy the COM string into a new managed string, and a null BSTR from the
        /// server arrives as null.
        /// </summary>
        [DispId(0x60020000)]
        public virtual extern string InterfaceGUID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020001)]
        public virtual extern string Source { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Returns an enumerator object rather than an array, so the strings are read by walking
        /// that interface.
        /// </summary>
        [DispId(0x60020002)]
        public virtual extern ISErrorStringsEnum ErrorStringsEnum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020003)]
        public virtual extern string MsgString { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020004)]
        public virtual extern CeSupplErrDiscr Discriminant { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Marshaled as IDispatch, so the value arrives as a plain object that must be cast to a
        /// known interface or used late-bound.
        /// </summary>
        [DispId(0x60020005)]
        public virtual extern object SupplErrInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
