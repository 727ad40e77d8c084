/*
 * Packs horizontal alignment in bits zero to three, vertical alignment in bits four to seven and a
 * 3D frame in bits eight and nine, so values combine by OR.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
	[Guid("9EC8982E-4625-11D4-9E0F-00902741EE80")]
        public enum CGFormatCode
	{
	cgfc_DefaultAlign = 0,
	cgfc_HLeftAlign = 1,
	cgfc_HCenterAlign = 2,
	cgfc_HRightAlign = 3,
	cgfc_VTopAlign = 0,
	cgfc_VCenterAlign = 16,
	cgfc_VBottomAlign = 32,
	cgfc_3DSunkenFrame = 512,
	cgfc_3DRaisedFrame = 768,
	// format code masks
	cgfc_mask_Align = 255,
	cgfc_mask_HAlign = 15,
	cgfc_mask_VAlign = 240,
	cgfc_mask_3DFrame = 768,
	}
} // end namespace
