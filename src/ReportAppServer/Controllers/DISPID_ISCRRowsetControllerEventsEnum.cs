/*
 * Rowset controller event codes with one jump in the numbering.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[Guid("B73E9160-9B10-11D3-8C8E-00A0C9E71919"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DISPID_ISCRRowsetControllerEventsEnum
	{
		DISPID_OnRowsetChanged = 1,
		DISPID_OnRowsetBatchChanged,
		DISPID_OnTotallerChanged,
		DISPID_OnCacheStatusChanged,
		DISPID_OnBrowseValuesChanged,
		DISPID_OnSearchResultChanged,
		/// <summary>
		/// The members above run 1 to 6, so this explicit 10 leaves 7 to 9 unused.
		/// </summary>
		DISPID_OnCacheStatusChanging = 10
	}
}
