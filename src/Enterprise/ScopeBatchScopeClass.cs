/*
 * Declares a creatable COM class for a batch scope. Because it carries ComImport and FCanCreate,
 * the runtime creates the underlying COM object from the class GUID when the class is constructed.
 * Every member is an extern stub that the runtime routes to that object. The stubs return
 * interfaces for principals, dynamic recipient profile values, dynamic recipient infos and
 * document profile values, and get or set a Boolean NeedGenerateArtifacts flag.
 */
using System;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// ClassInterfaceType.None generates no class interface, so callers work only through the
	/// interfaces the class implements.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("1DB2A78D-D138-40D2-9F8D-9B58ECFB994A")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal class ScopeBatchScopeClass : AlraLios.Enterprise.ISScopeBatchScope, AlraLios.Enterprise.ScopeBatchScopeCoclass
	{
		/// <summary>
		/// As an extern InternalCall stub, this has no managed body. The runtime forwards the call
		/// to the COM object and marshals the result back as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern public virtual ISScopeBatchScopePrincipals get_Principals();

		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern public virtual ISDynamicRecipientProfileValuesSet get_DynamicRecipientProfileValuesSet();

		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern public virtual ISDynamicRecipientInfos get_DynamicRecipientInfos();

		/// <summary>
		/// The getter and setter share dispatch ID 4 and form one read-write COM property. They are
		/// written as get_ and set_ methods instead of a C# property.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern public virtual bool get_NeedGenerateArtifacts();
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern public virtual void set_NeedGenerateArtifacts([System.Runtime.InteropServices.In] bool pVal);

		/// <summary>
		/// Like the other getters, this returns an interface pointer straight from the COM object,
		/// with no wrapper around it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern public virtual ISScopeProfileValues get_DocumentProfileValues();
	}
}
