using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
	/// <summary>The COM ISupportErrorInfo interface that the comm layer's coclasses implement.</summary>
	[ComImport, Guid("DF0B3D60-548F-101B-8E65-08002B2BD119"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISupportErrorInfo
	{
		void InterfaceSupportsErrorInfo([In] ref Guid riid);
	}
}
