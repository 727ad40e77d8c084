using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// A TableCell which alleviates code duplication by allowing
	/// generic creation and style application based on the 
	/// styles defined in IBaseControlStyles in the BaseControl.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[ToolboxItem(false)]
	public class BaseTableCell : TableCell
	{
		/// <summary>
		/// Like the row version, but Wrap is copied unconditionally, so a style with the default
		/// Wrap of true also resets a cell that had wrapping turned off.
		/// </summary>
		internal void ApplyStyle(TableItemStyle style)
		{
			base.ApplyStyle(style);

			if (style.HorizontalAlign != HorizontalAlign.NotSet)
				HorizontalAlign = style.HorizontalAlign;
			if (style.VerticalAlign != VerticalAlign.NotSet)
				VerticalAlign = style.VerticalAlign;
			Wrap = style.Wrap;

		}

		/// <summary>
		/// Fills only alignments the cell lacks; Wrap is left as it is, unlike ApplyStyle.
		/// </summary>
		internal void MergeStyle(TableItemStyle style)
		{
			base.MergeStyle(style);
			
			if (style.HorizontalAlign != HorizontalAlign.NotSet 
				&& HorizontalAlign == HorizontalAlign.NotSet)
				HorizontalAlign = style.HorizontalAlign;
			if (style.VerticalAlign != VerticalAlign.NotSet
				&& VerticalAlign == VerticalAlign.NotSet)
				VerticalAlign = style.VerticalAlign;
		}
	}

	/// <summary>
	/// A TableCell implementing INamingContainer to prevent 
	/// naming clashes in child controls.
	/// </summary>
	[ToolboxItem(false)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public class NamedTableCell : BaseTableCell, INamingContainer {}
}
