/*
 * Declares the managed view of a COM subreport object, so .NET code can reach its name, report
 * options and per-area controllers through interop. The enum names the dispatch IDs, and the
 * interface tags its properties and ModifyReportOptions with DispIdAttribute values that match
 * those enum entries, so late-bound and type-library callers agree. Every member is an
 * InternalCall stub: the runtime forwards each call to the underlying COM object, marshaling
 * strings as BSTR and objects as interface pointers.
 */
namespace AlraLios.ReportAppServer.Controllers {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibTypeAttribute value 16 is TypeLibTypeFlags.FHidden, so the enum is hidden in the type
    /// library. The numbers must match the DISPIDs the COM server exposes; renumbering would send
    /// IDispatch calls to the wrong member.
    /// </summary>
    [GuidAttribute("6D4E5732-0EB6-4702-BCE2-B1CA23B1C1BF")]
    [TypeLibTypeAttribute(((short)(16)))]
    public enum DISPID_ISCRSubreportEnum {
        
        DISPID_Subreport_ErrorReporter = 15,
        
        DISPID_Subreport_UndoManager = 16,
        
        DISPID_Subreport_HasUI = 17,
        
        DISPID_Subreport_DocumentWindow = 18,
        
        DISPID_Subreport_Name = 19,
        
        DISPID_Subreport_DataDefController = 20,
        
        DISPID_Subreport_DatabaseController = 21,
        
        DISPID_Subreport_RowsetController = 22,
        
        DISPID_Subreport_ReportDefController = 23,
        
        DISPID_Subreport_SearchController = 24,
        
        DISPID_Subreport_PrintOutputController = 25,
        
        DISPID_Subreport_Document = 26,
        
        DISPID_Subreport_ReportOptions = 27,
        
        DISPID_Subreport_ModifyReportOptions = 28,
    }
    
    /// <summary>
    /// ComImport means there is no managed implementation: the runtime gets this interface from a
    /// COM object by QueryInterface with the GUID above, so that GUID must not change. Flags 4160
    /// are FDual (64) plus FDispatchable (4096), so the interface can be called through both its
    /// vtable and IDispatch. For vtable calls, slots follow declaration order, so members must not
    /// be reordered, inserted or removed.
    /// </summary>
    [ComImport()]
    [GuidAttribute("53AB8A82-8CB8-4E6E-A57B-F25C270E535A")]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface ISCRSubreport {
        
        /// <summary>
        /// Marshaled as a bare IUnknown in both directions, so callers get an untyped object and
        /// must cast it to a specific interface themselves. TypeLibFunc value 64 is FHidden, which
        /// hides the property from type-library browsers.
        /// </summary>
        [DispIdAttribute(16)]
        object UndoManager {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(16)]
            [TypeLibFuncAttribute(((short)(64)))]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            // This is the only writable property in the interface; every other property has a
            // getter alone.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(((short)(64)))]
            [DispIdAttribute(16)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }
        
        /// <summary>
        /// Returned as a BSTR, which the interop marshaler converts into a managed string.
        /// </summary>
        [DispIdAttribute(19)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(19)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(27)]
        ReportDefModel.ReportOptions ReportOptions {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(27)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(20)]
        DataDefController DataDefController {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(20)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(21)]
        DatabaseController DatabaseController {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(21)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(22)]
        RowsetController RowsetController {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(22)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The property is typed as ReportDefController2, while the enum entry and property name
        /// say ReportDefController; DISPID 23 and the vtable slot select the member, not the type
        /// name.
        /// </summary>
        [DispIdAttribute(23)]
        ReportDefController2 ReportDefController {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(23)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(24)]
        SearchController SearchController {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(24)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(25)]
        PrintOutputController PrintOutputController {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispIdAttribute(25)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The lowercase name stays as declared, because binding goes by vtable slot and DISPID 26,
        /// not by the managed name. It is hidden from browsers, like UndoManager.
        /// </summary>
        [DispIdAttribute(26)]
        ReportDefModel.ReportDocument document {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(((short)(64)))]
            [DispIdAttribute(26)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The new options go in only, as an interface pointer. ReportOptions at DISPID 27 is
        /// read-only, so within this interface this method is the way to replace the options.
        /// </summary>
        [DispIdAttribute(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyReportOptions([In()] [MarshalAs(UnmanagedType.Interface)] ReportDefModel.ReportOptions newOptions);
        
        /// <summary>
        /// The reserved methods are hidden and take no parameters. They hold vtable positions in
        /// declaration order, so they must stay in place. Their DISPIDs rise by one per method,
        /// from reserved9 at the top to reserved1 at the bottom.
        /// </summary>
        [DispIdAttribute(1610743820)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void reserved9();
        
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743821)]
        void reserved8();
        
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743822)]
        void reserved7();
        
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743823)]
        void reserved6();
        
        [DispIdAttribute(1610743824)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void reserved5();
        
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void reserved4();
        
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610743826)]
        void reserved3();
        
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void reserved2();
        
        [DispIdAttribute(1610743828)]
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void reserved1();
    }
}
