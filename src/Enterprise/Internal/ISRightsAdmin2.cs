/*
 * Declares a COM interface through which managed code sets, limits and removes rights and roles
 * for a principal on an object, lists the known rights, limits and roles, and reads security
 * information and effective principals for an object. The runtime forwards each call to the
 * underlying COM object. Strings go across as BSTRs, and interface results arrive as the managed
 * types named in each signature. Early-bound calls on a ComImport interface are bound by slot, so
 * members must keep their declared order; the dispatch ids serve only late-bound callers.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[GuidAttribute("B64A0862-B2F1-44B9-95F5-CE7FD683A0D4")]
	[TypeLibTypeAttribute(4688)]
	public interface ISRightsAdmin2
	{
		[DispIdAttribute(1), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISBatch GetISBatch();

		

        /// <summary>
        /// Value crosses as a COM VARIANT_BOOL, the default for bool on a COM interface. SetLimit
        /// below shares the same key of right, principal, object, scope and object type but carries
        /// an int value instead.
        /// </summary>
        [DispIdAttribute(2), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void SetRight([In] int rightID, [In] int principalId, [In] int ObjectID, [In] [MarshalAs(UnmanagedType.BStr)] string RightScope, [In] [MarshalAs(UnmanagedType.BStr)] string ObjectType, [In] bool Value);

		

        [DispIdAttribute(3), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void SetLimit([In] int rightID, [In] int principalId, [In] int ObjectID, [In] [MarshalAs(UnmanagedType.BStr)] string RightScope, [In] [MarshalAs(UnmanagedType.BStr)] string ObjectType, [In] int Value);

		

        [DispIdAttribute(4), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void SetRole([In] int RoleID, [In] int principalId, [In] int ObjectID);

		

        /// <summary>
        /// RemoveRight and RemoveLimit take the same five-part key as SetRight and SetLimit, minus
        /// the value, so the scope and object type strings have to match those used when the entry
        /// was set.
        /// </summary>
        [DispIdAttribute(5), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void RemoveRight([In] int rightID, [In] int principalId, [In] int ObjectID, [In] [MarshalAs(UnmanagedType.BStr)] string RightScope, [In] [MarshalAs(UnmanagedType.BStr)] string ObjectType);

		

        [DispIdAttribute(6), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void RemoveRole([In] int RoleID, [In] int principalId, [In] int ObjectID);

		

        /// <summary>
        /// The ref parameter sends the caller's variable in and writes the returned collection back
        /// into it. The result is read from that variable after the call, not from a return value.
        /// </summary>
        [DispIdAttribute(8), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void KnownRights([In] int ObjectID, [MarshalAs(UnmanagedType.Interface)] ref SecurityItems ppRights);

		

        [DispIdAttribute(9), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void KnownLimits([In] int ObjectID, [MarshalAs(UnmanagedType.Interface)] ref SecurityItems ppLimits);

		

        [DispIdAttribute(10), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void KnownRoles([MarshalAs(UnmanagedType.Interface)] ref RoleInfos ppRoles);

		

        [DispIdAttribute(11), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void RemoveLimit([In] int rightID, [In] int principalId, [In] int ObjectID, [In] [MarshalAs(UnmanagedType.BStr)] string RightScope, [In] [MarshalAs(UnmanagedType.BStr)] string ObjectType);

		

        /// <summary>
        /// RemoveRights, RemoveLimits and RemoveRoles take only a principal and an object, without
        /// a right, role, scope or object type.
        /// </summary>
        [DispIdAttribute(12), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void RemoveRights([In] int principalId, [In] int ObjectID);

		

        [DispIdAttribute(13), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void RemoveLimits([In] int principalId, [In] int ObjectID);

		

        [DispIdAttribute(14), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void RemoveRoles([In] int principalId, [In] int ObjectID);

		

        [DispIdAttribute(15), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
        Principal2 get_SecurityInfoForPrincipal([In] int ObjectID, [In] int principalId);

		

        /// <summary>
        /// CheckRight takes no principal and has no TypeLibFunc flags. It sits between the members
        /// with dispatch ids 15 and 16, so moving it would shift the slot of
        /// get_EffectivePrincipals and misroute early-bound calls.
        /// </summary>
        [DispIdAttribute(1610743823), MethodImpl(MethodImplOptions.InternalCall)]
		CeSecStatus CheckRight([In] int rightID, [In] int ObjectID, [In] [MarshalAs(UnmanagedType.BStr)] string RightScope, [In] [MarshalAs(UnmanagedType.BStr)] string ObjectType);

		

        [DispIdAttribute(16), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		Principals2 get_EffectivePrincipals([In] int ObjectID);
	}
}
