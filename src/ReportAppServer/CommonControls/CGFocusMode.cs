/*
 * Names COM-visible focus modes: none, single click or double click, numbered zero to two.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
	[Guid("9EC8982B-4625-11D4-9E0F-00902741EE80")]
        public enum CGFocusMode
	{
	cgfm_None = 0,
	cgfm_SingleClick = 1,
	cgfm_DoubleClick = 2,
	}
} // end namespace
