using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// A TableRow which alleviates code duplication by allowing
	/// generic creation and style application based on the 
	/// styles defined in IBaseControlStyles in the BaseControl.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[ToolboxItem(false)]
	public class BaseTableRow : TableRow
	{
		/// <summary>
		/// Copies the style, then takes only alignment values that are set, so a NotSet alignment
		/// in the style never clears one already on the row.
		/// </summary>
		internal void ApplyStyle(TableItemStyle style)
		{
			base.ApplyStyle(style);

			if (style.HorizontalAlign != HorizontalAlign.NotSet)
				HorizontalAlign = style.HorizontalAlign;
			if (style.VerticalAlign != VerticalAlign.NotSet)
				VerticalAlign = style.VerticalAlign;
		}
		
		/// <summary>
		/// Fills only what the row lacks: an alignment already set on the row wins over the
		/// style's, unlike ApplyStyle.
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
	/// A TableRow implementing INamingContainer to prevent 
	/// naming clashes in child controls.
	/// </summary>
	[ToolboxItem(false)]
	[EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public class NamedTableRow : BaseTableRow, INamingContainer {}
}
