/*
 * Declares a dual COM interface for a factory that returns an ISACommunicationAdapter for a given
 * server name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommonObjectModel;

namespace AlraLios.ReportAppServer.CommLayer
{
	[ComImport,
	Guid("E51F4759-4443-11D3-9D7F-00902741EE80"),
	TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISACommunicationAdapterFactory
	{
		/// <summary>
		/// The server name is marshaled as a BSTR.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISACommunicationAdapter createCommunicationAdapter([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
	}

}
