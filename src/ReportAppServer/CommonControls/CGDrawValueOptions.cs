/*
 * Names three COM-visible states for drawing a value: normal is zero, selected is one and focused
 * is two.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
	[Guid("9EC89831-4625-11D4-9E0F-00902741EE80")]
        public enum CGDrawValueOptions
	{
	cgdvo_Normal = 0,
	cgdvo_Selected = 1,
	cgdvo_Focused = 2,
	}
} // end namespace
