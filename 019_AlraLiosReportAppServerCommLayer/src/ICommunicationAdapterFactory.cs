using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommonObjectModel;

namespace AlraLios.ReportAppServer.CommLayer
{
	/// <summary>
	/// Dual COM interface. The GUID and DispId must match the server's type library, or binding to
	/// the factory fails.
	/// </summary>
	[ComImport,
	Guid("E51F4759-4443-11D3-9D7F-00902741EE80"),
	TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISACommunicationAdapterFactory
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISACommunicationAdapter createCommunicationAdapter([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
	}
	/// <summary>
	/// Creatable coclass. Calls are forwarded by the runtime to the COM object, so the members have
	/// no managed body.
	/// </summary>
	[ComImport,
	TypeLibType(TypeLibTypeFlags.FCanCreate),
	ClassInterface(ClassInterfaceType.None),
	Guid("C070327B-FFFE-4D7D-9D77-941D2D35EDF7")]
	public class CommunicationAdapterFactoryClass : ISACommunicationAdapterFactory, CommunicationAdapterFactory, ISupportErrorInfo
	{
		/*--------Methods from ISACommunicationAdapterFactory--------*/
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISACommunicationAdapter createCommunicationAdapter([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
		/*--------Methods from ISupportErrorInfo--------*/
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
	}

}
