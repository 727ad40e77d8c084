/*
 * Names four prompt-parameter selections, 0 to 3: All, All with no current values, InUse, and
 * InUse with no current values.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("915051D6-FF44-4676-8B0B-4F38E79C8DC2")]
	public enum CrGetPromptParameterFieldsOptionsEnum
	{
		crGetPromptParameterFieldsAll,
		crGetPromptParameterFieldsAllWithNoCurrentValues,
		crGetPromptParameterFieldsInUse,
		crGetPromptParameterFieldsInUseWithNoCurrentValues
	}
}
