/*
 * Names four cube definition kinds with implicit values 0 to 3, so Unknown, at 0, is the default.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("38397307-F07A-11D3-9DED-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum CrCubeDefTypeEnum
	{
		crCubeDefType_Unknown,
		crCubeDefType_Measure,
		crCubeDefType_Dimension,
		crCubeDefType_HierarchyLevel
	}
}
