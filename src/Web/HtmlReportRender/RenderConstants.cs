namespace AlraLios.Web.HtmlReportRender
{
	/// <summary>
	/// Indexes of CrystalHtmlTextWriter.TAGS.
	/// </summary>
	public enum HtmlTags
	{
		TABLE = 0,
		TD_SPLIT = 1,
	}

	/// <summary>
	/// Indexes of CrystalHtmlTextWriter.STYLES.
	/// </summary>
	public enum HtmlStyles
	{
		Width = 20,
		Height = 21,
		LetterSpacing = 2,
		BorderWidth = 3,
		TextAlign = 16,
	}

	/// <summary>
	/// Indexes of CrystalHtmlTextWriter.ATTRS.
	/// </summary>
	public enum HtmlAttrs
	{
		Border = 18,
		Width = 19,
	}

	/// <summary>
	/// Names of the tags, attributes and styles the grid renderer writes.
	/// </summary>
	internal static class StyleKey
	{
		public const string FW_MEDIUM = "z-index";
		public const string BACKGROUND_COLOR = "background-color";
		public const string BORDER_COLLAPSE = "border-collapse";
		public const string BORDER_COLOR = "border-color";
		public const string BORDER_STYLE = "border-style";
		public const string BORDER_WIDTH = "border-width";
		public const string VERTICAL_ALIGN = "vertical-align";
		public const string POSITION = "position";
		public const string CLASS = "class";
		public const string COLSPAN = "colspan";
		public const string ROWSPAN = "rowspan";
		public const string NAME = "name";
		public const string SCOPE = "scope";
		public const string TABLE = "table";
		public const string TR = "tr";
		public const string TD = "td";
		public const string TH = "th";
	}

	/// <summary>
	/// Names the field renderers write.
	/// </summary>
	internal static class ReportObjectHtmlWidgetGlobalConstants
	{
		public const string ATTR_BORDER = "border";
		public const string STYLE_VERTICAL_ALIGN = "vertical-align";
		public const string STYLE_POSITION = "position";
		public const string STYLE_LEFT = "left";
		public const string CSS_GROUPTYPE = "crgroup";
	}
}

namespace AlraLios.Shared
{
	/// <summary>
	/// Names the section and subreport renderers write.
	/// </summary>
	public static class HtmlTextWriterStyle2
	{
		public const string CD_Position = "z-index";
		public const string CD_CanvasBackgroundColor = "background-color";
		public const string CD_Border = "border";
	}
}
