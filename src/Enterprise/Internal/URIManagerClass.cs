/*
 * Wraps a COM object that converts between InfoObject instances and URI strings. Its flags mark it
 * as creatable, as an application object and as predeclared, and all three methods are extern
 * calls forwarded to it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("F09DC333-664D-4317-9FD0-C8CB2B592A74")]
    [TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class URIManagerClass : ISURIManager, URIManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string URIFromObject([In][MarshalAs(UnmanagedType.Interface)] InfoObject SourceObject);

        /// <summary>
        /// pSession is optional here and in ObjectIDFromURI; both methods take the URI as a BSTR
        /// and the session as an EnterpriseSession interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern InfoObject ObjectFromURI([In][MarshalAs(UnmanagedType.BStr)] string Uri, [In][Optional][MarshalAs(UnmanagedType.Interface)] EnterpriseSession pSession);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int ObjectIDFromURI([In][MarshalAs(UnmanagedType.BStr)] string Uri, [In][Optional][MarshalAs(UnmanagedType.Interface)] EnterpriseSession pSession);
    }
}
