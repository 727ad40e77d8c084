/*
 * Names three report section properties: Name at 0, Format at 1 and Height at 2.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("5566111B-A81D-4246-B275-AC2830678E3A")]
	public enum CrReportSectionPropertyEnum
	{
		crReportSectionPropertyName,
		crReportSectionPropertyFormat,
		crReportSectionPropertyHeight
	}
}
