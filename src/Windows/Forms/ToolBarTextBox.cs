using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Text box for toolbars that carries its own tool tip text.
	/// </summary>
	internal class ToolBarTextBox : TextBox
	{
		private string m_toolTipText;

		public string ToolTipText
		{
			get { return m_toolTipText; }
			set
			{
				m_toolTipText = value;
				if (ToolTipTextChanged != null)
					ToolTipTextChanged(this, new ToolTipTextChangedEventArgs(m_toolTipText));
			}
		}

		internal event ToolTipTextChangedHandler ToolTipTextChanged;
	}
}
