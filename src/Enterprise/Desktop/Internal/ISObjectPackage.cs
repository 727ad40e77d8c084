/*
 * Declares the COM interfaces through which managed code reaches a package object. ISObjectPackage
 * lists its operations: pictures, actions, deltas, serialization, locale-specific titles and
 * descriptions, file sets, locking and deletion. ISObjectPackageBase exposes only the component
 * list. Both are ComImport declarations with no managed body, so the runtime forwards every call
 * to the COM object behind the interop wrapper. The managed ObjectPackage wrapper casts its object
 * to ISObjectPackage, calls these members and turns their results into its own wrapper types.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// TypeLibType 0x1040 combines the dual and dispatchable flags. Because the interface is dual,
	/// early-bound calls go through the vtable in declaration order, so members must keep the order
	/// the COM type defines. The DispId values serve late-bound IDispatch callers.
	/// </summary>
	[ComImport, TypeLibType((short) 0x1040), Guid("38036022-F7F7-4AE6-8800-0575C96F6F3C")]
	public interface ISObjectPackage
	{
		/// <summary>
		/// The default argument lets callers omit the picture state and get the
		/// cePictureWIN32Normal form. The result comes back as a VARIANT converted to object.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = AlraLios.Enterprise.Internal.CePictureState.cePictureWIN32Normal);
		
		/// <summary>
		/// Argument is marshaled as a VARIANT, so any value the marshaler can convert to one may be
		/// passed. WindowHandle is declared as a 32-bit int.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
		
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
		/// <summary>
		/// Optional lets a late-bound caller leave InterfaceName out. The result is marshaled as an
		/// IDispatch pointer, so it is reached late-bound or by casting.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);

		/// <summary>
		/// TypeLibFunc 65 marks this function restricted and hidden in the type library.
		/// </summary>
		[TypeLibFunc((short) 65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(18)]
		void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);

		/// <summary>
		/// Because it takes an InfoObject, this Equals overloads object.Equals rather than
		/// replacing it. A call with an InfoObject argument binds here and lets the COM object do
		/// the comparison.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
			
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Save();
		
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteNow();
		
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ReleaseLock();
		
		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
		
		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UnlockNow();
		
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Serialize();

		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);

		[DispId(45)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		System.DateTime GetUpdateTimeStamp();

		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsNew();
		
		[DispId(47)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_DeltaEx([In] int nDeltaFlags);
		
		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
		
		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLTitle([In] int lLocaleVal);
		
		[DispId(50)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
		
		[DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLDescription([In] int lLocaleVal);
		
		[DispId(53)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
		
		/// <summary>
		/// Files results are marshaled as interface pointers. ObjectPackage casts them to ISFiles
		/// and wraps them, or returns null when COM returns none.
		/// </summary>
		[DispId(56)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
		
		[DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		[DispId(59)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);

		[DispId(60)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveSourceFiles();
		// Members the wrappers call that the type library import left out.
		object CorporateCategories { get; }
		/// <summary>
		/// These properties carry no DispId or marshaling attributes, so they use default interop
		/// marshaling and take vtable slots after RemoveSourceFiles. ObjectPackage casts their
		/// object results to the types it needs.
		/// </summary>
		object PackageComponents { get; }
		object PersonalCategories { get; }
	}

	/// <summary>
	/// A separate COM interface with its own GUID that exposes only the component list, as DispId
	/// 0x65 (101).
	/// </summary>
	[ComImport, TypeLibType((short) 0x1040), Guid("F6FDABD0-E970-4F3B-8B3A-F4C7567E6F02")]
	public interface ISObjectPackageBase
	{

		[DispId(0x65)]
		PackageComponents PackageComponents
		{
			[DispId(0x65)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
