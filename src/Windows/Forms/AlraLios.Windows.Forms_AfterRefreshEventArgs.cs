/*
 * Event data with one flag that is fixed when the object is built and can only be read afterwards,
 * reporting whether cancellation occurred.
 */
using System;

namespace AlraLios.Windows.Forms
{
	internal class AfterRefreshEventArgs: EventArgs
	{
		private bool _cancelled;

		public bool Cancelled
		{
			get{return _cancelled;}
		}
		public AfterRefreshEventArgs(bool cancelled)
		{
            _cancelled = cancelled;
		}
	}

}
