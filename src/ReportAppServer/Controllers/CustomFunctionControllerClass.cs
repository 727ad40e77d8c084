/*
 * Wraps a COM custom-function controller as a ComImport coclass whose extern methods the runtime
 * forwards to the COM object. Events from _ISCRCustomFunctionControllerEvents are reachable
 * through the _Event interface. GetCustomFunctions returns the collection as an interface, and
 * Modify sends an old and a new custom function in one call.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// CoClass CustomFunctionController wraps interface ISCRCustomFunctionController.
	/// </summary>
	[ComImport, ComSourceInterfaces(typeof(_ISCRCustomFunctionControllerEvents)), ClassInterface(ClassInterfaceType.None), Guid("C0B1515F-9BA2-4436-9693-2E32FD06CB66")]
	public class CustomFunctionControllerClass : ISCRCustomFunctionController, CustomFunctionController, _ISCRCustomFunctionControllerEvents_Event
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Advise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(3)]
		public virtual extern void Unadvise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.ReportAppServer.DataDefModel.CustomFunctions GetCustomFunctions();
		/// <summary>
		/// UnmanagedType.Struct on an object parameter marshals OldCustomFunction as a VARIANT, so
		/// it accepts values of types other than CustomFunction. NewCustomFunction, by contrast,
		/// must be a CustomFunction interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Modify([MarshalAs(UnmanagedType.Struct), In] object OldCustomFunction, [MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.CustomFunction NewCustomFunction);
	}
}
