/*
 * Has a single refresh option set to 1, so a zeroed value matches no named member.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("D58205A7-A5E7-4734-904C-7F895569EFEB")]
	public enum CrRowsetRefreshOptionsEnum
	{
		crRowsetRefreshClearParameterCurrentValues = 1
	}
}
