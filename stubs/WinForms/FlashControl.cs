// Stands in for the Shockwave Flash ActiveX control (FlashControlV71.AxShockwaveFlash) that the
// Windows Forms viewer hosts for Flash objects on a report page. No Flash player exists on this
// machine: the control reports player version 0, which the viewer treats as "not installed", and
// it loads and plays nothing.
using System;
using System.Windows.Forms;

namespace FlashControlV71
{
	public class AxShockwaveFlash : Control
	{
		private string flashVars = String.Empty;
		private string movie = null;

		public string FlashVars
		{
			get { return flashVars; }
			set { flashVars = value; }
		}

		/// <summary>The player's version: 0, there is no player.</summary>
		public int FlashVersion()
		{
			return 0;
		}

		public void LoadMovie(int layer, string url)
		{
			movie = url;
		}

		public void Stop()
		{
		}
	}
}
