/*
 * Declares the COM dual interface through which managed code reaches a native server object. It
 * exposes read-only BStr identity strings, a settable Disabled flag and ExpectedRunState, a
 * ManageServer call driven by an operation code, and accessors that return further admin,
 * enumeration and configuration interfaces. Every member is an InternalCall with a fixed DispId,
 * so early-bound and IDispatch callers reach the same native implementation and no logic runs in
 * managed code.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop
{
    /// <summary>
    /// Member order here must match the native vtable, because early-bound calls on a dual
    /// interface go by slot position rather than by DispId; inserting or reordering members shifts
    /// every later slot.
    /// </summary>
    [ComImport(), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), GuidAttribute("161703A1-A1F9-11D3-9F2F-00A0C9C84572"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    internal interface ISServerBase
    {
        [DispId(0x65)]
        string ServerName { [DispId(0x65), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x66)]
        string FriendlyName { [DispId(0x66), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x67)]
        string ServerDescriptor { [DispId(0x67), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x69)]
        string ServerID { [DispId(0x69), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6a)]
        string ServerKind { [DispId(0x6a), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6b)]
        string ServerIOR { [DispId(0x6b), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6c)]
        bool Disabled { [DispId(0x6c), MethodImplAttribute(MethodImplOptions.InternalCall)] get; [DispId(0x6c), MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6d)]
        bool ServerIsAlive { [DispId(0x6d), MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Only Operation is required: an omitted TimeoutSeconds defaults to 20, and UserName and
        /// Password may be left out as optional BStr arguments. The bool result comes straight from
        /// the native call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall), DispId(100)]
        bool ManageServer([In] CeServerManageOp Operation, [In, Optional, DefaultParameterValue(20)] int TimeoutSeconds, [In, MarshalAs(UnmanagedType.BStr), Optional] string UserName, [In, MarshalAs(UnmanagedType.BStr), Optional] string Password);
        [DispId(0x6f)]
        ISServerGeneralMetrics ServerGeneralAdmin { [DispId(0x6f), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Typed as object and marshaled as IDispatch, so callers receive a late-bound object and
        /// must cast it or use dynamic dispatch; AuditAdmin and SingleSignOnAdmin work the same
        /// way.
        /// </summary>
        [DispId(0x70)]
        object ServerAdmin { [DispId(0x70), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x71)]
        object AuditAdmin { [DispId(0x71), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x72)]
        object SingleSignOnAdmin { [DispId(0x72), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x73)]
        CeCommunicationProtocol CommunicationProtocol { [DispId(0x73), MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        [DispId(0x74)]
        ISStringEnum AdminServiceNames { [DispId(0x74), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IndexerName exposes this indexer as ServiceAdminObject to COM and non-C# callers, while
        /// C# reads it as server[serviceName]; it returns another IDispatch object for that name.
        /// </summary>
        [DispId(0x75), IndexerName("ServiceAdminObject")]
        object this[[In, MarshalAs(UnmanagedType.BStr)] string serviceName] { [DispId(0x75), MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x76)]
        CeExpectedRunState ExpectedRunState { [DispId(0x76), MethodImplAttribute(MethodImplOptions.InternalCall)] get; [DispId(0x76), MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x77)]
        bool CurrentDisabledState { [DispId(0x77), MethodImplAttribute(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispId 120 equals 0x78, which continues the sequence after 0x77.
        /// </summary>
        [DispId(120)]
        IConfiguredServices HostedServices
        {
            [DispId(120)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x79)]
        IConfiguredContainers ConfiguredContainers
        {
            [DispId(0x79)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Restricted and hidden in the type library, so type browsers and scripting clients do not
        /// list it, but it still holds the 0x7a slot in the vtable.
        /// </summary>
        [DispId(0x7a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void __Z__________Reserved22_1_();
    }

}
