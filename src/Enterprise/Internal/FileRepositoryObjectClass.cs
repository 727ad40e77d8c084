/*
 * Binds a COM class, identified by its CLSID, to managed code so that creating it with new
 * activates the COM object, and each extern method forwards to that object by its dispatch ID.
 * Data travels as VARIANTs marshalled from object, while keys and returned strings travel as
 * BSTRs. Most methods come in pairs: a plain form beside an Ex form that takes an extra key
 * string, and a void form beside a WithoutCommit form that returns a string.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// The CoClass FileRepositoryObjectClass.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("11A30676-95D8-4D13-AEAA-74D50589B92E"), TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FHidden)]
	public class FileRepositoryObjectClass : ISFileRepositoryObject, FileRepositoryObject
	{
		/// <summary>
		/// vtData is marshalled in and out, so the COM side can replace the caller's object; the
		/// argument must be an assignable variable, and its current value is sent as well.
		/// </summary>
		[DispId(9), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CopyTo([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vtData);

		[DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Overwrite([In, MarshalAs(UnmanagedType.Struct)] object vtData);

		/// <summary>
		/// The BSTR result comes back as a managed string, which is the only signature difference
		/// from Overwrite.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(11), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string OverwriteWithoutCommit([In, MarshalAs(UnmanagedType.Struct)] object vtData);

		[DispId(12), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove();

		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(13), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string RemoveWithoutCommit();

		[DispId(15), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetInternal([MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(17), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OverwriteEx([In, MarshalAs(UnmanagedType.Struct)] object vtData, [In, MarshalAs(UnmanagedType.BStr)] string bstrKey);

		/// <summary>
		/// Combines both pairings: it takes the extra key like OverwriteEx and returns a string
		/// like OverwriteWithoutCommit.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(18), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string OverwriteWithoutCommitEx([In, MarshalAs(UnmanagedType.Struct)] object vtData, [In, MarshalAs(UnmanagedType.BStr)] string bstrKey);

		[DispId(19), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CopyToEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vtData, [In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
	}
}
