/*
 * Names database object kinds 0 to 5 with Unknown at 0; ConnectionParameters, at 5, is hidden from
 * type-library browsers.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[TypeLibType(TypeLibTypeFlags.FHidden), Guid("BBD3243B-A451-4DBC-8037-AE2A220EB6B6")]
	public enum CrDatabaseTypeEnum
	{
		crDatabaseType_Unknown,
		crDatabaseType_ConnInfo,
		crDatabaseType_Table,
		crDatabaseType_TableLink,
		crDatabaseType_Field,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crDatabaseType_ConnectionParameters
	}
}
