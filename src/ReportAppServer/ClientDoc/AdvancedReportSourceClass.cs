/*
 * Declares two COM-imported classes whose methods are all extern runtime calls, so each call is
 * forwarded through interop to the registered native object rather than run as managed code. The
 * runtime marshals every argument by its MarshalAs setting: strings go across as BSTRs, interfaces
 * as interface pointers, and object parameters and returns as VARIANTs. A failing HRESULT from the
 * native side comes back as a managed exception, because no method opts out of HRESULT
 * translation. The first class carries a string state round trip and keyed property access. The
 * second class adds document lifetime calls and raises document events through a COM source
 * interface.
 */
namespace AlraLios.ReportAppServer.ClientDoc {
    using AlraLios.ReportAppServer.DataDefModel;
    using AlraLios.ReportAppServer.Controllers;
    
    
    /// <summary>
    /// Because of ComImport, `new AdvancedReportSourceClass()` makes the runtime activate the COM
    /// class identified by the Guid attribute. If that class is not registered, construction throws
    /// a COMException. ClassInterfaceType.None means no class interface is generated, so callers
    /// reach the object only through the two interfaces it implements. Its members have no managed
    /// bodies, so changing a signature here changes only how calls are marshalled, not what the
    /// native object does.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("C05DA117-C7D5-4C68-85A3-056C2FAFA17C")]
    public class AdvancedReportSourceClass : ISCRAdvancedReportSource, AdvancedReportSource {
        
        /// <summary>
        /// Both group paths cross as interface pointers and the formula crosses as a BSTR. A null
        /// managed string reaches the native side as a null BSTR. The returned interface pointer is
        /// wrapped in a runtime callable wrapper typed as ISCRDestinationPageInfo. The In
        /// attributes make every argument one-way, so nothing the native code writes into them
        /// comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISCRDestinationPageInfo MapRecordToPage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISCRGroupPath GroupPath, [System.Runtime.InteropServices.InAttribute()] int recordKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISCRGroupPath recordGroupPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string formula);
        
        /// <summary>
        /// The value is copied into a BSTR for the call only. Because it is marked In, the native
        /// side cannot hand a changed string back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void loadState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val);
        
        /// <summary>
        /// The marshaller turns the returned BSTR into a managed string and frees the native BSTR
        /// afterwards, so the caller owns only the managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string saveState();
        
        /// <summary>
        /// The result arrives as a bare IUnknown inside an object. To use it, cast it to a specific
        /// COM interface; the cast runs QueryInterface and throws InvalidCastException if the
        /// object does not support that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetDocument();
        
        /// <summary>
        /// The returned VARIANT is unpacked by its type tag into a managed value. For example,
        /// VT_I4 becomes a boxed int and VT_BSTR becomes a string, so callers must cast to the type
        /// the native side actually stored under that key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetProperty([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string key);
        
        /// <summary>
        /// newVal is packed into a VARIANT from its runtime type. For example, passing 5 sends
        /// VT_I4 with value 5, and passing null sends VT_EMPTY, so an unset value and a null
        /// reference look the same to the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SetProperty([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);
    }
    
    /// <summary>
    /// The double null at the end of the ComSourceInterfaces string ends its list of event
    /// interfaces. Subscribing through _ISCDClientDocumentEvents_Event therefore connects handlers
    /// to that COM source. The DispId values fix the dispatch identifiers that late-bound callers
    /// use, so changing them breaks dispatch by id. Open and SaveAs pass paths as VARIANT ref
    /// parameters and default Options to 0, which requests no option flags. The reserved methods
    /// are marked hidden in the type library and take no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C07064DE-EA46-4041-BEEA-E3DB76826060")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents\0\0")]
    public class AnalysisClientDocumentClass : AlraLios.ReportAppServer.ClientDoc.ISCDAnalysisClientDocument, AnalysisClientDocument, _ISCDClientDocumentEvents_Event {
        
        /// <summary>
        /// Create a new document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(9)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void New();
        
        /// <summary>
        /// Open a file
        /// </summary>
        /// <param name="DocumentPath">The file path to open</param>
        /// <param name="Options">Open Option.  Valid options are specified in the CdClientDocumentOpenOptionsEnum enumeration.</param>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(10)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Open([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object DocumentPath, [System.Runtime.InteropServices.InAttribute()] int Options = ((int)(0)));
        
        /// <summary>
        /// Close the file
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(11)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Close();
        
        /// <summary>
        /// Save the file
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(12)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// Save to a new location
        /// </summary>
        /// <param name="DisplayName">Name to save as</param>
        /// <param name="ParentFolderPath">Folder path to save in</param>
        /// <param name="Options">Save Options.  Valid options are specified in the CdClientDocumentSaveAsOptionsEnum enumeration.</param>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(13)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SaveAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DisplayName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ParentFolderPath, [System.Runtime.InteropServices.InAttribute()] int Options = ((int)(0)));
        
        /// <summary>
        /// Reserved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743831)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void reserved5();
        
        /// <summary>
        /// Reserved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743832)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void reserved4();
        
        /// <summary>
        /// Reserved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743833)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void reserved3();
        
        /// <summary>
        /// Reserved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743834)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void reserved2();
        
        /// <summary>
        /// Reserved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743835)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void reserved1();
    }
}
