/*
 * Binds a COM class, found by its GUID, that manages the parameter fields of a report. Every
 * member is extern with InternalCall, so the runtime forwards each call to the COM object and
 * marshals the arguments and results, and no logic runs in .NET. ClassInterfaceType.None means no
 * class interface is generated, so callers use the two implemented interfaces.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C0212C14-330B-4072-B939-9D35F12B7893")]
	[ComImport]
	public class ParameterFieldControllerClass : ISCRParameterFieldController, ParameterFieldController
	{
		/// <summary>
		/// The field is passed as a COM interface pointer, and the int result comes back from the
		/// COM object unchanged.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual int Add([MarshalAs(UnmanagedType.Interface), In] ParameterField ParameterField);
		/// <summary>
		/// Struct marshals the object as a VARIANT, so Remove and Modify name the existing field
		/// with a boxed value rather than a typed field, while Modify's replacement still travels
		/// as an interface pointer.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Remove([MarshalAs(UnmanagedType.Struct), In] object ParameterField);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Modify([MarshalAs(UnmanagedType.Struct), In] object OldParameterField, [MarshalAs(UnmanagedType.Interface), In] ParameterField NewParameterField);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		public extern virtual bool IsValidType([In] CrFieldValueTypeEnum FieldValueType);

		/// <summary>
		/// Flag 64 hides this method in the type library, and the property bag defaults to null, so
		/// callers may omit it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(50)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual DataDefModel.Fields GetPromptParameterFields([MarshalAs(UnmanagedType.Interface), In] DataDefModel.PropertyBag pPromptProperties = null);
		/// <summary>
		/// The report and field names travel as BSTRs, and the values arrive as one collection;
		/// SetCurrentValue below takes a single value as a VARIANT instead.
		/// </summary>
		[DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void SetCurrentValues([MarshalAs(UnmanagedType.BStr), In] string ReportName, [MarshalAs(UnmanagedType.BStr), In] string ParameterFieldName, [MarshalAs(UnmanagedType.Interface), In] DataDefModel.Values Values);
		[DispId(52)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual DataDefModel.Fields GetSubreportParameterFields();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(53)]
		public extern virtual void SetCurrentValue([MarshalAs(UnmanagedType.BStr), In] string ReportName, [MarshalAs(UnmanagedType.BStr), In] string fieldName, [MarshalAs(UnmanagedType.Struct), In] object Value);
	}
}
