/*
 * Declares the managed binding for a native user object. Through it callers read the user's
 * picture and localized text, run actions, save or delete it, move its state as strings, handle
 * its files, change its password, keep named profile strings and secondary credentials, and reach
 * recent documents and search strings. The runtime supplies every body, so each call goes straight
 * to the COM object through the vtable slot set by declaration order, and late-bound callers use
 * the DispIds. Strings cross as BSTRs and bools as VARIANT_BOOLs. A failing HRESULT comes back as
 * a managed exception, not as a return code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ACD = AlraLios.Enterprise.Desktop;
using COMTypes = AlraLios.Enterprise.Desktop.Internal;
using EnterpriseTypes = AlraLios.Enterprise.Internal;
namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport]
	[Guid("7B93728D-5177-4C25-BE29-C33E437B7C34")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISUser 
	{

		#region Picture

		/// <summary>
		/// This is a plain method marked SpecialName because the property takes an argument, which
		/// a C# property can't declare. Leaving RequestedPicture out sends the enum's default
		/// value. The picture returns as a VARIANT, so callers must check the boxed type they get.
		/// </summary>
		[DispId( 0x0a )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs( UnmanagedType.Struct )]
		object get_Picture([In] EnterpriseTypes.CePictureState RequestedPicture = default(EnterpriseTypes.CePictureState));

		#endregion Picture

		#region DoAction

		/// <summary>
		/// Argument is a VARIANT, so the types it accepts and their meaning for each ActionId are
		/// decided natively. Nothing here validates WindowHandle or ActionId.
		/// </summary>
		[DispId( 0x0b )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DoAction([In] int WindowHandle ,[In] int ActionId ,[In] [MarshalAs( UnmanagedType.Struct )] object Argument );

		#endregion DoAction

		#region QueryProperties

		/// <summary>
		/// Properties is marked In only, so nothing is copied back into the caller's variable. Any
		/// effect reaches the caller only through an object the VARIANT refers to.
		/// </summary>
		[DispId( 0x0d )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void QueryProperties([In] [MarshalAs( UnmanagedType.Struct )] object Properties );

		#endregion QueryProperties

		#region PluginInterface

		/// <summary>
		/// Optional lets COM callers leave InterfaceName out. The result is an IDispatch, so its
		/// members are reached late-bound unless it is cast to a known interface.
		/// </summary>
		[DispId( 0x11 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs( UnmanagedType.IDispatch )]
		object get_PluginInterface([In, MarshalAs( UnmanagedType.BStr ), Optional] string InterfaceName );

		#endregion PluginInterface

		#region DoHTMLAction

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc( TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden )]
		[DispId( 0x12 )]
		void DoHTMLAction([In, MarshalAs( UnmanagedType.Interface )] AlraLios.Enterprise.Framework.IWASRequest Request ,[In] int IID ,[In, MarshalAs( UnmanagedType.BStr )] string SubmitData );

		#endregion DoHTMLAction

		#region Equals

		/// <summary>
		/// A call whose argument isn't statically typed as InfoObject binds to object.Equals
		/// instead and never reaches this COM method.
		/// </summary>
		[DispId( 0x13 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool Equals([In, MarshalAs( UnmanagedType.Interface )] EnterpriseTypes.InfoObject pTargetObj );

		#endregion Equals

		#region Save

		/// <summary>
		/// Save and DeleteNow take no arguments and return nothing. Success shows only in the
		/// absence of an exception.
		/// </summary>
		[DispId( 0x1c )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Save();

		#endregion Save

		#region DeleteNow

		[DispId( 0x1d )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void DeleteNow();

		#endregion DeleteNow

		#region ReleaseLock

		[DispId( 0x23 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ReleaseLock();

		#endregion ReleaseLock

		#region ApplyDelta

		/// <summary>
		/// The stored delta passes through as a BSTR, unchanged and unchecked on the managed side.
		/// </summary>
		[DispId( 40 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ApplyDelta([In, MarshalAs( UnmanagedType.BStr )] string storedDelta );

		#endregion ApplyDelta

		#region UnlockNow

		[DispId( 42 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UnlockNow();

		#endregion UnlockNow

		#region Serialize

		/// <summary>
		/// Serialize returns its state as one BSTR, and Deserialize takes one. No format is
		/// enforced on the managed side, so the string passes through unchanged.
		/// </summary>
		[DispId( 43 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs( UnmanagedType.BStr )]
		string Serialize();

		#endregion Serialize

		#region Deserialize

		[DispId( 44 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Deserialize([In, MarshalAs( UnmanagedType.BStr )] string SerialString );

		#endregion Deserialize

		#region GetUpdateTimeStamp

		/// <summary>
		/// The DateTime comes back through a COM DATE, which is a double. The value arrives with
		/// DateTimeKind.Unspecified, and precision finer than what a DATE holds is lost.
		/// </summary>
		[DispId( 45 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		System.DateTime GetUpdateTimeStamp();

		#endregion GetUpdateTimeStamp

		#region IsNew

		[DispId( 46 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsNew();

		#endregion IsNew

		#region DeltaEx

		/// <summary>
		/// The flags are a bare int, and ApplyDeltaEx takes an int of the same name. No enum
		/// constrains either one here.
		/// </summary>
		[DispId( 0x2f )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs( UnmanagedType.BStr )]
		string get_DeltaEx([In] int nDeltaFlags );

		#endregion DeltaEx

		#region ApplyDeltaEx

		[DispId( 0x30 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ApplyDeltaEx([In, MarshalAs( UnmanagedType.BStr )] string storedDelta ,[In] int nDeltaFlags );

		#endregion ApplyDeltaEx

		#region MLTitle

		[DispId( 0x31 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs( UnmanagedType.BStr )]
		string get_MLTitle([In] int lLocaleVal );

		#endregion MLTitle

		#region MLTitleEx

		/// <summary>
		/// The Ex forms of MLTitle and MLDescription add bFallBack, marshaled as a VARIANT_BOOL.
		/// The plain forms take only the int locale.
		/// </summary>
		[DispId( 50 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs( UnmanagedType.BStr )]
		string get_MLTitleEx([In] int lLocaleVal ,[In] bool bFallBack );

		#endregion MLTitleEx

		#region MLDescription

		[DispId( 0x34 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs( UnmanagedType.BStr )]
		string get_MLDescription([In] int lLocaleVal );

		#endregion MLDescription

		#region MLDescriptionEx

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId( 0x35 )]
		[return: MarshalAs( UnmanagedType.BStr )]
		string get_MLDescriptionEx([In] int lLocaleVal ,[In] bool bFallBack );

		#endregion MLDescriptionEx

		#region FilesEx

		/// <summary>
		/// Here the locale is a BSTR, while the ML getters take an int, so their locale arguments
		/// aren't interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId( 56)]
		[return: MarshalAs( UnmanagedType.Interface )]
		EnterpriseTypes.Files get_FilesEx([In, MarshalAs( UnmanagedType.BStr )] string bstrLocale ,[In] EnterpriseTypes.CeLocaleOptions locOptions );

		#endregion FilesEx

		#region SourceFiles

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId( 57)]
		[return: MarshalAs( UnmanagedType.Interface )]
		EnterpriseTypes.Files get_SourceFiles([In] EnterpriseTypes.CeLocaleOptions locOptions );

		#endregion SourceFiles

		#region RemoveFiles

		/// <summary>
		/// RemoveFiles and RemoveSourceFiles both hand back a Files object rather than returning
		/// nothing.
		/// </summary>
		[DispId( 59 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs( UnmanagedType.Interface )]
		EnterpriseTypes.Files RemoveFiles([In, MarshalAs( UnmanagedType.BStr )] string Locale );

		#endregion RemoveFiles

		#region RemoveSourceFiles

		[DispId( 60 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs( UnmanagedType.Interface )]
		EnterpriseTypes.Files RemoveSourceFiles();

		#endregion RemoveSourceFiles

		#region ChangePassword

		/// <summary>
		/// Both passwords are strings in the order old then new. A call with the two swapped still
		/// compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId( 0x60020055 )]
		void ChangePassword([In, MarshalAs( UnmanagedType.BStr )] string OldPassword ,[In, MarshalAs( UnmanagedType.BStr )] string NewPassword );

		#endregion ChangePassword

		#region GetProfileString
		/// <summary>
		/// Profile strings are keyed by PropertyName. The get, set and remove methods, and the
		/// GetSharePointProfileString pair, each take that key as a BSTR.
		/// </summary>
		[DispId( 0x60020058 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs( UnmanagedType.BStr )]
		string GetProfileString([In, MarshalAs( UnmanagedType.BStr )] string PropertyName );

		#endregion GetProfileString

		#region SetProfileString

		[DispId( 0x60020059 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetProfileString([In, MarshalAs( UnmanagedType.BStr )] string PropertyName ,[In, MarshalAs( UnmanagedType.BStr )] string Value );

		#endregion SetProfileString

		#region GetSharePointProfileString

		[DispId( 0x6002005a )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs( UnmanagedType.BStr )]
		string GetSharePointProfileString([In, MarshalAs( UnmanagedType.BStr )] string PropertyName );

		#endregion GetSharePointProfileString

		#region SetSharePointProfileString

		[DispId( 0x6002005b )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSharePointProfileString([In, MarshalAs( UnmanagedType.BStr )] string PropertyName ,[In, MarshalAs( UnmanagedType.BStr )] string Value );

		#endregion SetSharePointProfileString

		#region SecondaryCredentials

		/// <summary>
		/// Only a setter exists, taking Name plus A_2. HasSecondaryCredentials checks for an entry
		/// and RemoveSecondaryCredentials drops it, each keyed by the same Name.
		/// </summary>
		[DispId( 0x6002005f )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		void set_SecondaryCredentials([In, MarshalAs( UnmanagedType.BStr )] string Name ,[In, MarshalAs( UnmanagedType.BStr )] string A_2 );

		#endregion SecondaryCredentials

		#region RemoveSecondaryCredentials

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId( 0x60020060 )]
		void RemoveSecondaryCredentials([In, MarshalAs( UnmanagedType.BStr )] string Name );

		#endregion RemoveSecondaryCredentials

		#region HasSecondaryCredentials

		[DispId( 0x60020061 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool HasSecondaryCredentials([In, MarshalAs( UnmanagedType.BStr )] string Name );

		#endregion HasSecondaryCredentials

		#region RemoveProfileString

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId( 0x60020062 )]
		void RemoveProfileString([In, MarshalAs( UnmanagedType.BStr )] string PropertyName );

		#endregion RemoveProfileString

		#region GetRecentDocuments

		/// <summary>
		/// ActionType selects which recent-document list comes back.
		/// </summary>
		[DispId( 0x60020067 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs( UnmanagedType.Interface )]
		COMTypes.RecentDocuments GetRecentDocuments([In] COMTypes.CeRecentActionType ActionType );

		#endregion GetRecentDocuments

		#region GetRecentSearchStrings

		/// <summary>
		/// Returns a RecentSearchStrings, the same type that ISRecentSearchStrings.Clone returns.
		/// </summary>
		[DispId( 0x60020068 )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs( UnmanagedType.Interface )]
		COMTypes.RecentSearchStrings GetRecentSearchStrings();

		#endregion GetRecentSearchStrings
	}
}
