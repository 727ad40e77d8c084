using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Combo box for toolbars and parameter editors: it carries its own tool tip text, draws its
	/// items itself (with a hover highlight when DrawHover is set) and keeps the text typed in its
	/// edit box apart from the selected item's text.
	/// </summary>
	internal class ToolBarComboBox : ComboBox
	{
		private string m_toolTipText;
		private bool m_drawHover = true;
		private string m_editBoxText = string.Empty;

		public ToolBarComboBox()
		{
		}

		public string ToolTipText
		{
			get { return m_toolTipText; }
			set
			{
				m_toolTipText = value;
				OnToolTipTextChanged(m_toolTipText);
			}
		}

		public bool DrawHover
		{
			get { return m_drawHover; }
			set { m_drawHover = value; }
		}

		/// <summary>
		/// The text the user typed in the edit box, as it was before a list selection replaced it.
		/// </summary>
		public string EditBoxText
		{
			get { return m_editBoxText; }
		}

		protected override void OnTextUpdate(EventArgs e)
		{
			m_editBoxText = Text;
			base.OnTextUpdate(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				bool selected = (e.State & DrawItemState.Selected) != 0;
				Color foreColor = selected && m_drawHover ? SystemColors.HighlightText : ForeColor;
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, foreColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}

		internal event ToolTipTextChangedHandler ToolTipTextChanged;
		protected void OnToolTipTextChanged(string newToolTipText)
		{
			if (ToolTipTextChanged != null)
				ToolTipTextChanged(this, new ToolTipTextChangedEventArgs(newToolTipText));
		}
	}
}
