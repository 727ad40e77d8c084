/*
 * Declares a hidden COM interface derived from IUnknown, with one method that returns a concurrent
 * job count as an int.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
	[ComImport,
	Guid("2707FA38-974B-43B8-ABF8-EF3B5CAE8945"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICRInProcAdapterMonitor
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetConcurrentJobCount();
	}
}
