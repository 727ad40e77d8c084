/*
 * Names data-definition object kinds, implicitly numbered from Unknown at 0 to RunningTotalField
 * at 10, so a zeroed value reads as Unknown.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("AAA79774-432D-4D01-8E61-C865D024DE73")]
	public enum CrDataDefTypeEnum
	{
		crDataDefType_Unknown,
		crDataDefType_ResultField,
		crDataDefType_Group,
		crDataDefType_Sort,
		crDataDefType_Filter,
		crDataDefType_GroupFilter,
		crDataDefType_ParameterField,
		crDataDefType_FormulaField,
		crDataDefType_ParameterFieldCurrentValues,
		crDataDefType_GroupConditionField,
		crDataDefType_RunningTotalField
	}
}
