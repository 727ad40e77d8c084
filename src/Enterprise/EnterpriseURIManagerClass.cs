/*
 * Declares the imported COM class that the runtime creates and binds to ISURIManager. The extern
 * InternalCall members have no managed body; the runtime routes each call to the matching COM
 * method. Their order and DispIds must stay the same as in ISURIManager.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6E80F284-DA51-477B-93D5-03DA01F39AC2"), TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    internal class URIManagerClass : ISURIManager, URIManagerCoclass
    {
        /// <summary>
        /// Hidden and restricted at DispId 1. It occupies the first slot so that ObjectFromURI
        /// stays at DispId 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Reserved();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        public virtual extern object ObjectFromURI([MarshalAs(UnmanagedType.BStr), In] string Uri, [MarshalAs(UnmanagedType.Struct), Optional, In] object Session);
    }
}
