using System;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Carries the new tool tip text of a toolbar item to the toolbar that shows it.
	/// </summary>
	internal class ToolTipTextChangedEventArgs : EventArgs
	{
		private string m_newToolTipText;

		public ToolTipTextChangedEventArgs(string newToolTipText)
		{
			m_newToolTipText = newToolTipText;
		}

		public string NewToolTipText
		{
			get { return m_newToolTipText; }
		}
	}
}
