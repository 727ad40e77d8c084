/*
 * Names two COM-visible button alignment values: left is zero and right is one.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
	[Guid("9EC89830-4625-11D4-9E0F-00902741EE80")]
        public enum CGButtonFlags
	{
	cgbf_AlignLeft = 0,
	cgbf_AlignRight = 1,
	}
} // end namespace
