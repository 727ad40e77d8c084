/*
 * Names two report area properties, Name at 0 and Format at 1.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("84615B3D-55BB-4400-A851-E0C9C12ED9E7")]
	public enum CrReportAreaPropertyEnum
	{
		crReportAreaPropertyName,
		crReportAreaPropertyFormat
	}
}
