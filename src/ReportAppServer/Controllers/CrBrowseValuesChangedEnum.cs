/*
 * Names three kinds of change to browse values, numbered 0 to 2; BrowseSize is 0 and so is the
 * default value.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("B73E9164-9B10-11D3-8C8E-00A0C9E71919"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum CrBrowseValuesChangedEnum
	{
		crBrowseValues_BrowseSize = 0,
		crBrowseValues_Table = 1,
		crBrowseValues_Fields = 2
	}
}
