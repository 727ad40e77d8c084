using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise.Desktop.Internal
{

#region ISUserGroup Interface ==================================================
/// <summary>
/// Object-level operations on a user group; the dispatch IDs are fixed by the type library and have
/// gaps, so new members must keep the listed IDs.
/// </summary>
[ComImport]
[Guid("91147E4A-AC47-46D4-BE95-EA7E199B09F0")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISUserGroup
{
	#region IDs of methods
	/// <summary>
	/// The default picture state is the zero value of CePictureState.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(10)]
	[return: MarshalAs(UnmanagedType.Struct)]
	Object
		get_Picture([In] CePictureState RequestedPicture = default(CePictureState));
	/// <summary>
	/// WindowHandle is a 32-bit integer, so a handle wider than 32 bits cannot be passed unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	void
		DoAction([In] Int32 WindowHandle,
		[In] Int32 ActionId,
		[In, MarshalAs(UnmanagedType.Struct)] Object Argument);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(13)]
	void
		QueryProperties([In, MarshalAs(UnmanagedType.Struct)] Object Properties);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(17)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	Object
		get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] System.String InterfaceName);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(18)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
	void
		DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request,
		[In]
		System.Int32 IID,
		[In, MarshalAs(UnmanagedType.BStr)]
		System.String SubmitData);
	/// <summary>
	/// Declared with DispId 19, this is a COM call that compares against another InfoObject and is
	/// separate from Object.Equals.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(19)]
	bool
		Equals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(28)]
	void
		Save();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(29)]
	void
		DeleteNow();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(35)]
	void
		ReleaseLock();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(40)]
	void
		ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] System.String storedDelta);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(42)]
	void
		UnlockNow();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(43)]
	[return: MarshalAs(UnmanagedType.BStr)]
	System.String
		Serialize();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(44)]
	void
		Deserialize([In, MarshalAs(UnmanagedType.BStr)] System.String SerialString);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(45)]
	System.DateTime
		GetUpdateTimeStamp();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(46)]
	bool
		IsNew();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(47)]
	[return: MarshalAs(UnmanagedType.BStr)]
	System.String
		get_DeltaEx([In] int nDeltaFlags);
	/// <summary>
	/// nDeltaFlags should be the same flags used when the delta was read through get_DeltaEx.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(48)]
	void
		ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] System.String storedDelta,
		[In] int nDeltaFlags);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(49)]
	[return: MarshalAs(UnmanagedType.BStr)]
	System.String
		get_MLTitle([In] int lLocaleVal);
	/// <summary>
	/// bFallBack decides whether another locale may be used when lLocaleVal has no title.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(50)]
	[return: MarshalAs(UnmanagedType.BStr)]
	System.String
		get_MLTitleEx([In] int lLocaleVal,
		[In] bool bFallBack);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(52)]
	[return: MarshalAs(UnmanagedType.BStr)]
	System.String
		get_MLDescription([In] int lLocaleVal);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(53)]
	[return: MarshalAs(UnmanagedType.BStr)]
	System.String
		get_MLDescriptionEx([In] int lLocaleVal,
		[In] bool bFallBack);
	/// <summary>
	/// Locale is passed as a BStr string here, while the title and description getters take a
	/// numeric locale value.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(56)]
	[return: MarshalAs(UnmanagedType.Interface)]
	AlraLios.Enterprise.Internal.Files
		get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] System.String bstrLocale, [In] CeLocaleOptions locOptions);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(57)]
	[return: MarshalAs(UnmanagedType.Interface)]
	AlraLios.Enterprise.Internal.Files
		get_SourceFiles([In] CeLocaleOptions locOptions);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(59)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Files
		RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] System.String Locale);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(60)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Files
		RemoveSourceFiles();
	#endregion
	// Members the wrappers call that the type library import left out.
	AlraLios.Enterprise.Desktop.Internal.ISGroupAliases Aliases { get; }
	AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates ParentGroups { get; }
	AlraLios.Enterprise.Desktop.Internal.ISProfileValues ProfileValues { get; }
	AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates SubGroups { get; }
	AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates Users { get; }
}
#endregion


#region ISUserGroupBase Interface
/// <summary>
/// Group membership and group data collections, kept in a separate dual interface with its own GUID
/// and the 102 to 107 dispatch range.
/// </summary>
[ComImport]
[Guid("5BE542EC-4CEA-4F0D-B3A8-A3EF29824E03")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISUserGroupBase
{
	#region IDs of properties

	/// <summary>
	/// Each getter is a COM call returning a live collection interface, so repeated reads go back
	/// to the server.
	/// </summary>
	[DispId(102)]
	GroupAssociates
		SubGroups { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(104)]
	GroupAssociates
		Users { [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(105)]
	GroupAssociates
		ParentGroups { [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(106)]
	UserGroupAliases
		Aliases {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(106)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
	
	[DispId(107)]
	UserGroupProfileValues
		ProfileValues {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(107)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
	
	#endregion
}
#endregion


#region UserGroupAliasesClass Class
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
/// <summary>
/// Coclass with no generated class interface; callers reach it only through the listed interfaces,
/// and the GUID selects the COM class that gets created.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("2DBC5CBC-A3F7-4691-888A-F8BFA8116527")]
public class UserGroupAliasesClass : ISGroupAliases, UserGroupAliases
{
	#region ISGroupAliases Members
	/// <summary>
	/// Enumerator-style fetch: NumberReturned reports how many aliases were placed in the single
	/// out slot.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[DispId(0x60020000)]
	public virtual extern void
		Next([In]
		System.Int32 NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserGroupAlias AliasName, out int NumberReturned);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[DispId(0x60020001)]
	public virtual extern void
		Reset();
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[DispId(0x60020002)]
	public virtual extern void
		Skip([In]
		System.Int32 NumProps);
	/// <summary>
	/// Dispatch ID -4 is the new-enumerator slot; the marshaler adapts it for foreach.
	/// </summary>
	[DispId(-4)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	public virtual extern System.Collections.IEnumerator
		GetEnumerator();
	#endregion

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	public virtual extern void
		Delete([In, MarshalAs(UnmanagedType.Struct)] Object Index);
	/// <summary>
	/// Disabled defaults to false, so omitting it adds an enabled alias.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern UserGroupAlias
		Add([In, MarshalAs(UnmanagedType.BStr)]
		System.String AliasName, [In, Optional, DefaultParameterValue(false)] bool Disabled);
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern UserGroupAlias
		AddNew([In, MarshalAs(UnmanagedType.BStr)] System.String AliasName, [In, Optional, DefaultParameterValue(false)] bool Disabled);
	/// <summary>
	/// Unlike AddNew, this takes an existing AliasID alongside the name.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern UserGroupAlias
		AddExisting([In, MarshalAs(UnmanagedType.BStr)] System.String AliasName,
		[In, MarshalAs(UnmanagedType.BStr)] System.String AliasID,
		[In, Optional, DefaultParameterValue(false)] bool Disabled);
	/// <summary>
	/// Restricted, with the 0x60030000 dispatch ID, so it stays hidden from scripting clients.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[DispId(0x60030000)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern UserGroupAliases
		Clone();
}
#endif
#endregion

}
