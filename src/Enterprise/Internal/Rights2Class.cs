/*
 * Wraps a native COM object, created by its CLSID, that administers the rights, limits and roles
 * principals hold on objects with integer IDs. It implements ISRightsAdmin2 and ISBatch, so one
 * instance both edits assignments and answers Batch, Commit and Rollback. Rights and limits are
 * addressed by rightID, principalId, ObjectID, RightScope and ObjectType, while roles use only
 * RoleID, principalId and ObjectID.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FHidden)]
	[Guid("8471239A-4114-4457-8C65-B4C16B6051EB")]
	[ComImport()]
	public class Rights2Class : ISRightsAdmin2, Rights2, ISBatch
	{
		/// <summary>
		/// Returns an ISBatch interface pointer from the native side. This class also implements
		/// ISBatch itself; its members appear at the end without DispIds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISBatch GetISBatch();
		
		/// <summary>
		/// SetRight takes a bool Value, while SetLimit takes an int Value, so a right is set on or
		/// off but a limit carries a number. Both identify the entry by the same five arguments.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetRight([In]int rightID, [In]int principalId, [In]int ObjectID, [In][MarshalAs(UnmanagedType.BStr)] string RightScope, [In][MarshalAs(UnmanagedType.BStr)] string ObjectType, [In]bool Value);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		public virtual extern void SetLimit([In]int rightID, [In]int principalId, [In]int ObjectID, [In][MarshalAs(UnmanagedType.BStr)] string RightScope, [In][MarshalAs(UnmanagedType.BStr)] string ObjectType, [In]int Value);
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void SetRole([In]int RoleID, [In]int principalId, [In]int ObjectID);
		
		/// <summary>
		/// RemoveRight and RemoveLimit take the arguments of SetRight and SetLimit without Value,
		/// and RemoveRole takes exactly the arguments of SetRole. The plural Remove methods further
		/// down take only principalId and ObjectID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(5)]
		public virtual extern void RemoveRight([In]int rightID, [In]int principalId, [In]int ObjectID, [In][MarshalAs(UnmanagedType.BStr)] string RightScope, [In][MarshalAs(UnmanagedType.BStr)] string ObjectType);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(6)]
		public virtual extern void RemoveRole([In]int RoleID, [In]int principalId, [In]int ObjectID);
		
		/// <summary>
		/// The Known methods pass the collection by ref with In and Out, so the interface pointer
		/// goes to the native side and whatever it assigns comes back in the same variable.
		/// KnownRoles takes no ObjectID.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		public virtual extern void KnownRights([In]int ObjectID, [MarshalAs(UnmanagedType.Interface), In, Out]ref SecurityItems ppRights);
		
		[DispId(9)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void KnownLimits([In]int ObjectID, [MarshalAs(UnmanagedType.Interface), In, Out]ref SecurityItems ppLimits);
		
		[DispId(10)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void KnownRoles([MarshalAs(UnmanagedType.Interface), In, Out]ref RoleInfos ppRoles);
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void RemoveLimit([In]int rightID, [In]int principalId, [In]int ObjectID, [In][MarshalAs(UnmanagedType.BStr)] string RightScope, [In][MarshalAs(UnmanagedType.BStr)] string ObjectType);
		
		[DispId(12)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveRights([In]int principalId, [In]int ObjectID);
		
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		public virtual extern void RemoveLimits([In]int principalId, [In]int ObjectID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(14)]
		public virtual extern void RemoveRoles([In]int principalId, [In]int ObjectID);
		
		/// <summary>
		/// SpecialName and the get_ prefix make this an accessor that takes ObjectID and
		/// principalId like a parameterized COM property. It returns a Principal2, whose Rights,
		/// limits and Roles methods each yield SecurityItems.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[SpecialName]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Principal2 get_SecurityInfoForPrincipal([In]int ObjectID, [In]int principalId);
		
		/// <summary>
		/// This is the only member here without the hidden and restricted flags. Unlike SetRight,
		/// it takes no principalId, and it returns its outcome as a CeSecStatus.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6002000F)]
		public virtual extern CeSecStatus CheckRight([In]int rightID, [In]int ObjectID, [In][MarshalAs(UnmanagedType.BStr)] string RightScope, [In][MarshalAs(UnmanagedType.BStr)] string ObjectType);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		[DispId(16)]
		public virtual extern Principals2 get_EffectivePrincipals([In]int ObjectID);
		
		/// <summary>
		/// Batch, Commit and Rollback have no DispId attribute, and each returns a CeSecStatus.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern CeSecStatus Batch();
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern CeSecStatus Commit();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		public virtual extern CeSecStatus Rollback();
	}
}
