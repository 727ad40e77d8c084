/*
 * Names four data-definition filter kinds, implicitly numbered from Group at 0 to SavedData at 3.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("302EDE3D-D812-11D3-9DDD-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum CrDataDefFilterTypeEnum
	{
		crDataDefFilterTypeGroup,
		crDataDefFilterTypeRecord,
		crDataDefFilterTypeViewTime,
		crDataDefFilterTypeSavedData
	}
}
