/*
 * Binds a COM class to .NET so managed code can create it and use it as a collection of integer
 * group IDs. Every member is extern with MethodImplOptions.InternalCall, so no managed logic runs
 * here and the runtime forwards each call to the COM object. Next hands back int IDs with a
 * returned count, while Add, Delete and Clear change the contents. GetEnumerator goes through the
 * EnumeratorToEnumVariantMarshaler, so foreach over an instance walks the COM-side enumeration as
 * a .NET IEnumerator.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;
namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// Calling new on this class asks COM for the object registered under this GUID, and
	/// ClassInterfaceType.None means it is reached only through the interfaces it lists.
	/// </summary>
	[ComImport, Guid("87EDB2AA-BE98-455F-9297-A2A9C6B4F1DA"), ClassInterface(ClassInterfaceType.None)]
	public class GroupsClass : ISGroupAssociates, Groups, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1), DispId(0x60010000)]
		public virtual extern void Next([In] int NumRequested, out int pId, out int NumberReturned);
		[DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
		public virtual extern void Reset();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002), TypeLibFunc((short)1)]
		public virtual extern void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003), TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Groups Clone();
		[TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Add([In] int newId);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object Index);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
	} 
}
