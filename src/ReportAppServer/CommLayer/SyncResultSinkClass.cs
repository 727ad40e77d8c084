/*
 * Wraps a creatable COM object whose one member, Wait, has no DispId, no arguments and no result;
 * it is reachable only through the interfaces listed on the class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("B1370E6B-C644-4801-8ACF-64445DDDFD8A")]
public class SyncResultSinkClass : ISASyncResultSink, SyncResultSink
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Wait();
}
