using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise.Dest
{
    namespace Internal
    {
        #region IDs

        /// <summary>
        /// Dual interface for the plugin object. The DispIds are fixed by the native type library
        /// and have gaps, so new members must not reuse an existing id.
        /// </summary>
        [ComImport]
        [Guid("D28F159F-C00F-43A6-B0F3-FD3F17DD62D6"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
        public interface ISFtp
        {
            /// <summary>
            /// The return is a VARIANT that holds the picture in the requested state.
            /// </summary>
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.Struct)]
            object get_Picture([In] CePictureState RequestedPicture = default(CePictureState));
            [DispId(11)]
            void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
            [DispId(13)]
            void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
            [DispId(17)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            object get_PluginInterface([MarshalAs(UnmanagedType.BStr), In, Optional] string InterfaceName);
            [DispId(18)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
            void DoHTMLAction(
                [In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request,
                [In] int IID,
                [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
            /// <summary>
            /// This declares a COM method that shares its name with object.Equals but has a
            /// different parameter type; it compares against another stored object.
            /// </summary>
            [DispId(19)]
            bool Equals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
            [DispId(28)]
            void Save();
            [DispId(29)]
            void DeleteNow();
            [DispId(35)]
            void ReleaseLock();
            [DispId(40)]
            void ApplyDelta([MarshalAs(UnmanagedType.BStr), In] string storedDelta);
            [DispId(42)]
            void UnlockNow();
            [DispId(43)]
            [return: MarshalAs(UnmanagedType.BStr)]
            string Serialize();
            [DispId(44)]
            void Deserialize([MarshalAs(UnmanagedType.BStr), In] string SerialString);
            [DispId(45)]
            DateTime GetUpdateTimeStamp();
            [DispId(46)]
            bool IsNew();
            /// <summary>
            /// nDeltaFlags chooses which kind of delta is produced. ApplyDeltaEx takes the same
            /// flags, so a delta should be applied back with the flags used to create it.
            /// </summary>
            [DispId(47)]
            [return: MarshalAs(UnmanagedType.BStr)]
            string get_DeltaEx([In] int nDeltaFlags);
            [DispId(48)]
            void ApplyDeltaEx([MarshalAs(UnmanagedType.BStr), In] string storedDelta, [In] int nDeltaFlags);
            [DispId(49)]
            [return: MarshalAs(UnmanagedType.BStr)]
            string get_MLTitle([In] int lLocaleVal);
            /// <summary>
            /// When bFallBack is true, a title missing for the locale may be replaced by one from
            /// another locale; get_MLTitle takes no such flag.
            /// </summary>
            [DispId(50)]
            [return: MarshalAs(UnmanagedType.BStr)]
            string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
            [DispId(52)]
            [return: MarshalAs(UnmanagedType.BStr)]
            string get_MLDescription([In] int lLocaleVal);
            [DispId(53)]
            [return: MarshalAs(UnmanagedType.BStr)]
            string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
            [DispId(56)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            AlraLios.Enterprise.Internal.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);
            [DispId(57)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            AlraLios.Enterprise.Internal.Files get_SourceFiles([In] CeLocaleOptions locOptions);
            /// <summary>
            /// Returns the Files collection, so the caller can still see what was removed for that
            /// locale.
            /// </summary>
            [DispId(59)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
            [DispId(60)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            Files RemoveSourceFiles();
        }

        [ComImport]
        [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
        [Guid("2D9D8922-09DD-439C-982D-16D84D32C27B")]
        public interface ISDestinationFiles : IEnumerable
        {
            /// <summary>
            /// Restricted enumerator call kept for native clients. FileName is a single string, so
            /// each call yields at most one name; NumReturned gives how many were actually
            /// delivered, and a count below NumRequested means the list is exhausted.
            /// </summary>
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [DispId(0x60020000)]
            void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.BStr)] out string FileName, out int NumReturned);

            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [DispId(0x60020001)]
            void Reset();

            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [DispId(0x60020002)]
            void Skip([In] int NumFiles);

            /// <summary>
            /// Returns a separate enumerator over the same files, typed as the coclass interface
            /// rather than the base interface.
            /// </summary>
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [DispId(0x60020003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            FtpDestFiles Clone();

            /// <summary>
            /// DISPID -4 is the standard COM slot for a new enumerator; the custom marshaler turns
            /// the native enumerator into a .NET IEnumerator, so foreach over this collection
            /// depends on both the id and the marshaler.
            /// </summary>
            [DispId(-4)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
            new IEnumerator GetEnumerator();

            /// <summary>
            /// The name is passed as a BSTR.
            /// </summary>
            [DispId(0x60020007)]
            void Add([In, MarshalAs(UnmanagedType.BStr)] string FileName);

            /// <summary>
            /// Takes a VARIANT, so the caller may pass whatever the native side accepts to identify
            /// the file; it is not limited to a string.
            /// </summary>
            [DispId(0x60020008)]
            void Delete([In, MarshalAs(UnmanagedType.Struct)] object FileToDelete);
            // Members the wrappers call that the type library import left out.
            int Count { get; }
            string this[object p0] { get; }
        }

        /// <summary>
        /// Coclass interface: CoClass lets "new FtpDestFiles()" create FtpDestFilesClass. It adds
        /// no members of its own.
        /// </summary>
        [ComImport]
        [CoClass(typeof(FtpDestFilesClass))]
        [Guid("26D3FA30-E21E-44C7-A75C-BB3F0B46CE32")]
        [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
        public interface FtpDestFiles : ISDestinationFiles
        {
        }

        /// <summary>
        /// Runtime-callable wrapper for the native file collection. The externs carry no body;
        /// every call goes through COM, so the DispIds and parameter order must match
        /// ISDestinationFiles slot for slot.
        /// </summary>
        [Guid("3D44EFB5-588D-42D2-B1DC-43A9AA7899F0"), ClassInterface(ClassInterfaceType.None)]
        [ComImport]
        public class FtpDestFilesClass : ISDestinationFiles, FtpDestFiles, IEnumerable
        {
            /// <summary>
            /// The attributes here must mirror the interface declaration exactly, or dispatch and
            /// vtable calls will land on the wrong member.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            public virtual extern void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.BStr)] out string FileName, out int NumReturned);
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            public virtual extern void Reset();
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [DispId(0x60020002)]
            public virtual extern void Skip([In] int NumFiles);
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020003)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [return: MarshalAs(UnmanagedType.Interface)]
            public virtual extern FtpDestFiles Clone();
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
            [DispId(-4)]
            public virtual extern IEnumerator GetEnumerator();
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020007)]
            public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string FileName);
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020008)]
            public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object FileToDelete);
            // Members of ISDestinationFiles that the type library import left out.
            public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
            public virtual extern string this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        }
        #endregion

        /// <summary>
        /// Unlike the other interfaces this one has no ComImport, so it is a managed declaration
        /// exposed to COM as a dual interface. FNonExtensible means callers cannot add members at
        /// run time.
        /// </summary>
        [Guid("FBFB5857-B849-4E6B-9ADC-8F49E32BE88D"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
        public interface FtpOptions : ISFtpOptions
        {
        }

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
        /// <summary>
        /// Initialize has to be called before the options are used; the options read their settings
        /// from the stored property bag.
        /// </summary>
        [ComImport]
        [ClassInterface(ClassInterfaceType.None), Guid("E651D1BD-73CB-4CB2-9D42-9C5717C116DD")]
        public class FtpOptionsClass : ISFtpOptions, FtpOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
            [DispId(107)]
            public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] Properties pProps, [In] uint lLocale);
        }
#endif

        [ComImport]
        [Guid("38DDB9AC-4256-455B-956C-2087EAB1416A")]
        [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
        public interface ISFtpOptions
        {
            /// <summary>
            /// Restricted and hidden from scripting clients. lLocale is an unsigned locale id, and
            /// it picks the language for localized values.
            /// </summary>
            [DispId(107)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
            void Initialize([In, MarshalAs(UnmanagedType.Interface)] Properties pProps, [In] uint lLocale);
            // Members the wrappers call that the type library import left out.
            string Account { get; set; }
            AlraLios.Enterprise.Dest.Internal.ISDestinationFiles DestinationFiles { get; }
            string Password { get; set; }
            int Port { get; set; }
            string ServerName { get; set; }
            string UserName { get; set; }
        }
    }
}
