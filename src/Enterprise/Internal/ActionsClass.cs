using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace AlraLios.Enterprise.Internal
{
	///<summary>
	/// <p>
	/// The Actions class provides access to the actions that can be
	/// executed on an InfoStore object.
	///</p>
	/// <p><b>Example Usage</b></p>
	/// <code>
	/// Actions actions = infoObject.Actions;
	/// Action action;
	/// int count;
	/// actions.Next(1, out action, out count);
	/// while(count > 0)
	/// {
	///     actions.Next(1, out action, out count);
	/// }
	/// </code>
	///</summary>
	[ComImport, Guid("DE8825E4-D1B7-4401-A3A7-CE05F06FB46F"), ClassInterface(ClassInterfaceType.None)]
	public class ActionsClass : ISActions, Actions, IEnumerable
	{
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern AlraLios.Enterprise.Internal.ISAction this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		///<summary>
		/// returns the specified number of actions
		///</summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void Next([In] int lNumReq, [Out][MarshalAs(UnmanagedType.Interface)] out Action ppActions, out int plNumRet);
		///<summary>
		/// resets the iteration pointer
		///</summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void Reset();
		///<summary>
		/// skips the specified number of actions
		///</summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void Skip([In] int NumActions);
		///<summary>
		/// returns a copy of the object
		///</summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Actions Clone();
		///<summary>
		/// returns an enumerator over the actions
		///</summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		///<summary>
		/// checks whether the ActionID of the object is supported
		///</summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool get_Supports([In] int ActionID);
		///<summary>
		/// adds an action
		///</summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Add([In] int ID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In] CeActionFlags Flags = CeActionFlags.ceHTMLAction, [In][ComAliasName("stdole.IPictureDisp")][MarshalAs(UnmanagedType.Interface)] stdole.IPictureDisp Picture = null);
		///<summary>
		/// clears the collection
		///</summary>
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
	}
}
