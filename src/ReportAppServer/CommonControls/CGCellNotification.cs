/*
 * Lists COM-visible cell notification codes. Zero means none, and one through eight name mouse
 * events on a cell or on its button.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
	[Guid("9EC8982D-4625-11D4-9E0F-00902741EE80")]
        public enum CGCellNotification
	{
	cgcn_None = 0,
	cgcn_LButtonDown = 1,
	cgcn_RButtonDown = 2,
	cgcn_LButtonDblClk = 3,
	cgcn_RButtonDblClk = 4,
	cgcn_BtnLButtonDown = 5,
	cgcn_BtnRButtonDown = 6,
	cgcn_BtnLClick = 7,
	cgcn_BtnRClick = 8,
	}
} // end namespace
