/*
 * Gives request priorities as plain numbers, with Max at 10, Normal midway at 5 and Min at 1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
	[Guid("5DA2A7C2-4AD1-11D3-9D85-00902741EE80")]
	public enum CaRequestPriorityEnum
	{
		caRequestPriorityMax = 10,
		caRequestPriorityNormal = 5,
		caRequestPriorityMin = 1
	}
}
