using System.Drawing;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Gap between toolbar items with a vertical dividing line in its middle, drawn in the
	/// toolbar's separator colour.
	/// </summary>
	internal class ToolBarItemSeparator : Control
	{
		private int m_lineWidth;

		public ToolBarItemSeparator(int lineWidth, int width)
		{
			m_lineWidth = lineWidth;
			Width = width;
			SetStyle(ControlStyles.Selectable, false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color color = (Parent is ToolBar) ? ((ToolBar)Parent).SeparatorColor : SystemColors.ControlDarkDark;
			using (Pen pen = new Pen(color, m_lineWidth))
			{
				int x = Width / 2;
				e.Graphics.DrawLine(pen, x, 2, x, Height - 3);
			}
		}
	}
}
