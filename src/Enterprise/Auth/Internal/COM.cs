/*
 * Declares the COM interop view of the settings object that secWindowsNT holds as its
 * implementation and calls into. ISsecWindowsNT carries the object's general operations together
 * with the seven settings properties: picture, actions, save and delete, locking, deltas,
 * serialization, localized text and files. ISsecWindowsNTBase carries the same seven properties
 * with dispatch IDs 101 to 107. Both are ComImport interfaces identified by their Guid, so the
 * runtime supplies member bodies through COM interop. The MarshalAs attributes fix how each value
 * crosses the boundary: strings as BSTR, object values as VARIANT, and interface results as COM
 * interface pointers.
 */
namespace AlraLios.Enterprise.Auth.Internal
{
    
    
    /// <summary>
    /// The Guid is the interface ID the runtime requests with QueryInterface when an object is cast
    /// to this type, so it must match the COM side exactly. The TypeLibType value carries the type
    /// library's flags for the interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("50E54317-17D8-4722-B4D3-5ABFAD6EFAFD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ISsecWindowsNT
    {
        /// <summary>
        /// InternalCall leaves the method without a managed body, so the call goes out through COM
        /// interop. The DispId must match the type library because late-bound IDispatch callers
        /// find the member by that number. The result is marshaled as a VARIANT, so it arrives as
        /// whatever managed type the VARIANT holds. Omitting the argument passes
        /// default(CePictureState).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_Picture([System.Runtime.InteropServices.InAttribute()] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));
        
        /// <summary>
        /// Argument is marshaled as a VARIANT. The two int parameters go across by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void DoAction(
                    [System.Runtime.InteropServices.InAttribute()] int WindowHandle, 
                    [System.Runtime.InteropServices.InAttribute()] int ActionId, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Argument);
        
        /// <summary>
        /// The parameter is In only and nothing is returned, so no value is marshaled back into the
        /// caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void QueryProperties([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Properties);
        
        /// <summary>
        /// InterfaceName is marked Optional in the metadata and sent as a BSTR. The result comes
        /// back as an IDispatch pointer held in a plain object, which the caller has to cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_PluginInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string InterfaceName);
        
        /// <summary>
        /// TypeLibFunc carries the type library's flags for this function. Request goes as a COM
        /// interface pointer, IID as a plain int and SubmitData as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        void DoHTMLAction(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, 
                    [System.Runtime.InteropServices.InAttribute()] int IID, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SubmitData);
        
        /// <summary>
        /// Compares against another object passed as a COM interface pointer. On a reference typed
        /// as this interface, an InfoObject argument binds to this COM method rather than to
        /// object.Equals(object), because the parameter type is more specific.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool Equals([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
        
        /// <summary>
        /// Save, DeleteNow, ReleaseLock and UnlockNow take no arguments and return nothing. A
        /// failure reaches the caller only as the exception the interop layer raises from the COM
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        void Save();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void DeleteNow();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void ReleaseLock();
        
        /// <summary>
        /// ApplyDeltaEx below takes the same BSTR plus an nDeltaFlags value, the same parameter
        /// that get_DeltaEx takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void ApplyDelta([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string storedDelta);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        void UnlockNow();
        
        /// <summary>
        /// Returns a BSTR, which the interop marshaler turns into a managed string and frees.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Serialize();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void Deserialize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialString);
        
        /// <summary>
        /// The DateTime result has no MarshalAs, so default COM marshaling applies and maps it to
        /// an OLE Automation DATE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        System.DateTime GetUpdateTimeStamp();
        
        /// <summary>
        /// With no MarshalAs, bool results and parameters in this COM interface use the COM
        /// default, VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        bool IsNew();
        
        /// <summary>
        /// Named as a COM property getter that takes a parameter. C# cannot declare such a
        /// property, so it appears as a method, which secWindowsNT.GetDeltaEx calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DeltaEx([System.Runtime.InteropServices.InAttribute()] int nDeltaFlags);
        
        /// <summary>
        /// Takes the same nDeltaFlags argument as get_DeltaEx, next to the delta string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void ApplyDeltaEx(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string storedDelta, 
                    [System.Runtime.InteropServices.InAttribute()] int nDeltaFlags);
        
        /// <summary>
        /// lLocaleVal is a plain int locale value. get_MLTitleEx adds bFallBack, and the two
        /// Description getters follow the same shape. The GetML methods in secWindowsNT forward to
        /// these getters unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MLTitle([System.Runtime.InteropServices.InAttribute()] int lLocaleVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MLTitleEx(
                    [System.Runtime.InteropServices.InAttribute()] int lLocaleVal, 
                    [System.Runtime.InteropServices.InAttribute()] bool bFallBack);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MLDescription([System.Runtime.InteropServices.InAttribute()] int lLocaleVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MLDescriptionEx(
                    [System.Runtime.InteropServices.InAttribute()] int lLocaleVal, 
                    [System.Runtime.InteropServices.InAttribute()] bool bFallBack);
        
        /// <summary>
        /// bstrLocale goes across as a BSTR and locOptions as the internal CeLocaleOptions type.
        /// secWindowsNT.GetFilesEx converts the public option type with an explicit cast and stores
        /// the result as Internal.ISFiles before wrapping it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AlraLios.Enterprise.Internal.Files get_FilesEx(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLocale, 
                    [System.Runtime.InteropServices.InAttribute()] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        
        /// <summary>
        /// Same result handling as get_FilesEx, without a locale string.
        /// secWindowsNT.GetSourceFiles calls it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AlraLios.Enterprise.Internal.Files get_SourceFiles([System.Runtime.InteropServices.InAttribute()] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AlraLios.Enterprise.Internal.Files RemoveFiles([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Locale);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AlraLios.Enterprise.Internal.Files RemoveSourceFiles();
        // Members the wrappers call that the type library import left out.
        bool AliasAutoAdd { get; set; }
        int Availability { get; set; }
        bool CreateNamedUsers { get; set; }
        string DefaultDomain { get; set; }
        bool EnableSSO { get; set; }
        bool ImportUsers { get; set; }
        string MappedGroups { get; set; }
    }
    
    
    /// <summary>
    /// Declares the same seven settings as ISsecWindowsNT under a separate Guid, each with its own
    /// dispatch ID from 101 to 107. A cast to this type therefore queries the COM object for a
    /// different interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E4D6CFD5-E262-43C4-8CEE-39082AF4182B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ISsecWindowsNTBase
    {
        
        /// <summary>
        /// The same DispId sits on the property and on both accessors because a COM property get
        /// and put share one dispatch ID and are told apart by invoke kind. The In attribute on the
        /// setter's value marks it as input only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        bool AliasAutoAdd
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(101)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(101)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        int Availability
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(102)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(102)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// String properties carry BSTR marshaling on the getter's return and on the setter's
        /// value, so values cross as BSTRs in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        string DefaultDomain
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(103)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        string MappedGroups
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(104)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(104)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        bool ImportUsers
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(105)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(105)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        bool CreateNamedUsers
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(106)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(106)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        bool EnableSSO
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(107)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(107)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
