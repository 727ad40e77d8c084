/*
 * Forwards running-total field edits to a native COM controller. All three members are extern, so
 * nothing runs in C#.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("BB2162F6-8D0A-4431-BC79-092B4C0A5463")]
	[ComImport]
	public class RunningTotalFieldControllerClass : ISCRRunningTotalFieldController, RunningTotalFieldController
	{
		/// <summary>
		/// Add takes a typed RunningTotalField and returns an int. Remove and Modify take the
		/// existing field as a VARIANT object, so that argument is not checked against
		/// RunningTotalField at compile time.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern int Add([In] [MarshalAs(UnmanagedType.Interface)] RunningTotalField RunningTotalField);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object RunningTotalField);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Modify([In] [MarshalAs(UnmanagedType.Struct)] object OldRunningTotalField, [In] [MarshalAs(UnmanagedType.Interface)] RunningTotalField NewRunningTotalField);
	}
}
