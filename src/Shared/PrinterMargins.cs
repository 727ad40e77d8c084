/*
 * Reads a print page's physical printable offset through GDI once, in the constructor, and
 * rescales it by 1440 over the page resolution for two read-only margin properties.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.Shared
{
	public class PrinterMargins
	{
		[DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError=true)]
		static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
		private const int  PHYSICALOFFSETX = 112; 
		private const int  PHYSICALOFFSETY = 113; 
		private const float LOGPIXELSX = 1440f;
		private int leftMargin;
		private int topMargin;

		public PrinterMargins(System.Drawing.Printing.PrintPageEventArgs e)
		{
			IntPtr hdc = IntPtr.Zero;
			try
			{
				hdc = e.Graphics.GetHdc();
				leftMargin = GetDeviceCaps(hdc,PHYSICALOFFSETX);
				topMargin = GetDeviceCaps(hdc,PHYSICALOFFSETY);
			}
			finally
			{
				// Runs even if a GetDeviceCaps call throws, so the Graphics is released.
				e.Graphics.ReleaseHdc(hdc);
			}
			if(e.Graphics.DpiX != 0)
				leftMargin = (int)(leftMargin * LOGPIXELSX / e.Graphics.DpiX);
			if(e.Graphics.DpiY != 0)
				topMargin = (int)(topMargin * LOGPIXELSX / e.Graphics.DpiY);

		}
	
		public int LeftMargin
		{
			get{
				return leftMargin;
			}
		}
		public int TopMargin
		{
			get{
				return topMargin;
			}
		}

	}

}
