/*
 * Names field-fetch options as powers of two so they can be ORed: ResultField |
 * GroupConditionField gives 5. The enum lacks [Flags], so 5 prints as a number.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FHidden), Guid("49A1E99C-7800-4BB9-ABF9-066092D0873B")]
	public enum CrFetchFieldsOptionsEnum
	{
		crFetchFieldsOptionsResultField = 1,
		crFetchFieldsOptionsFormulaField = 2,
		crFetchFieldsOptionsGroupConditionField = 4
	}
}
