/*
 * Binds the ServiceAdmin COM interfaces to a managed class. Every member is an extern stub that
 * the runtime routes to the COM object, so behaviour, validation and errors all come from that
 * object. Failing HRESULTs surface as exceptions. Named values are read through the indexed Metric
 * getter and written with SetServerProperty, both passing a BSTR name and a VARIANT value.
 * CommitChanges and RefreshValues take no arguments and act on the object's own state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{	[ComImport, Guid("7545AF25-6F53-4A56-979B-F8B41957DF33"), TypeLibType(TypeLibTypeFlags.FHidden|TypeLibTypeFlags.FRestricted), ClassInterface(ClassInterfaceType.None)]
	public class ServiceAdminClass : ISServiceAdmin, ServiceAdmin
	{	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void PlaceHolder1();	
		/// <summary>
		/// The PlaceHolder members exist because the implemented interfaces declare them. They must
		/// stay in this order with these DispIds so that later members keep their positions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void PlaceHolder2();	
		/// <summary>
		/// Like the other placeholders, this member takes no arguments and returns nothing, so any
		/// effect it has stays inside the COM object.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
		public virtual extern void PlaceHolder3();	
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void PlaceHolder4();	
		/// <summary>
		/// DispId jumps from 7 to 9 here, so these numbers are not a continuous sequence and should
		/// be copied exactly rather than renumbered.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void PlaceHolder5();	
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void PlaceHolder6();	
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void PlaceHolder7();	
		[DispId(12), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void PlaceHolder8();	
		/// <summary>
		/// SpecialName marks this as the getter of an indexed property Metric[Name]. The result is
		/// marshalled as a VARIANT, so callers receive a boxed value whose type depends on the
		/// metric.
		/// </summary>
		[DispId(13), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Metric([MarshalAs(UnmanagedType.BStr), In] string Name);	
		/// <summary>
		/// Takes no arguments, so it works on whatever state the COM object is already holding.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), DispId(16)]
		public virtual extern void CommitChanges();	
		/// <summary>
		/// Also parameterless. Any values read before this call are not updated by it in managed
		/// code and must be fetched again.
		/// </summary>
		[DispId(17), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RefreshValues();	
		/// <summary>
		/// Value is sent as a VARIANT, so any type the COM side accepts can be passed. Name travels
		/// as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), DispId(18)]
		public virtual extern void SetServerProperty([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.Struct), In] object Value);	
		/// <summary>
		/// Returns an IDispatch object, so its members are reached by late binding. bstrCUID is
		/// passed unchanged as a BSTR to select the configuration.
		/// </summary>
		[DispId(20), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_ServiceConfigProperties([MarshalAs(UnmanagedType.BStr), In] string bstrCUID);
	}
}
