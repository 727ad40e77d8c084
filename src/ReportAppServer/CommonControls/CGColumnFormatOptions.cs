/*
 * Names COM-visible column formats. Zero is the default, and one through six select date, time,
 * boolean, currency or percentage output.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
	[Guid("BDAC44F8-6889-4204-B8EE-37C187F3A3A0")]
        public enum CGColumnFormatOptions
	{
	cgcfo_Default = 0,
	cgcfo_DateTime = 1,
	cgcfo_DateOnly = 2,
	cgcfo_TimeOnly = 3,
	cgcfo_Boolean = 4,
	cgcfo_Currency = 5,
	cgcfo_Percentage = 6,
	}
} // end namespace
