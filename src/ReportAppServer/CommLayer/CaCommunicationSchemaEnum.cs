/*
 * Names the communication schema versions; only version 1 is defined, with explicit value 1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
	[Guid("60001DA7-60B5-11D3-916F-00902741EE7C")]
	public enum CaCommunicationSchemaEnum
	{
		caCommunicationSchemaVersion1 = 1
	}
}
