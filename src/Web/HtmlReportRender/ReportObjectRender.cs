namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;

	/// <summary>
	/// Renders one report object: a tag placed at the object's offset (plus its parent's) and
	/// clipped to the parent, with its style class, adornment, z-index and tooltip; then the
	/// object's content, which each subclass writes. Events let a caller add to the object's tag
	/// and to its inner table.
	/// </summary>
	internal class ReportObjectRender
	{
		/// <summary>
		/// GetReportObjectTag: the object gets the schema's object tag (TAGS[TABLE]: a div, an
		/// HTML 3.2 table cell).
		/// </summary>
		protected const int FW_MEDIUM = 500;

		/// <summary>
		/// GetReportObjectTag: the object gets no tag; its content places itself.
		/// </summary>
		protected const int NO_TAG = 501;

		protected const string DRILL_CURSOR = "crdrill";
		protected const string DRILLNAME_PREFIX = "drillname";
		protected const string SUBRPT_PREFIX = "subrpt";

		private int m_ParentOffsetXInTwips = 0;
		private int m_ParentOffsetYInTwips = 0;
		private int m_RightClipInTwips = int.MaxValue;
		private int m_BottomClipInTwips = int.MaxValue;
		private int m_Z_Index = ReportContentRender.DEFAULT_OBJECT_Z_INDEX;

		public event BeforeRenderObjectTagEventHandler BeforeRenderObjectTag;
		public event RenderDetailTagEventHandler BeforeRenderDetailTag;
		public event RenderDetailTagEventHandler AfterRenderDetailTag;

		public ReportObjectRender()
		{
		}

		public int ParentOffsetXInTwips
		{
			get { return m_ParentOffsetXInTwips; }
			set { m_ParentOffsetXInTwips = value; }
		}

		public int ParentOffsetYInTwips
		{
			get { return m_ParentOffsetYInTwips; }
			set { m_ParentOffsetYInTwips = value; }
		}

		public int RightClipInTwips
		{
			get { return m_RightClipInTwips; }
			set { m_RightClipInTwips = value; }
		}

		public int BottomClipInTwips
		{
			get { return m_BottomClipInTwips; }
			set { m_BottomClipInTwips = value; }
		}

		public int Z_Index
		{
			get { return m_Z_Index; }
			set { m_Z_Index = value; }
		}

		public TwipPoint SectionOffsetInPage { get; set; }
		public Color SectionBackColor { get; set; } = Color.Transparent;

		#region helpers shared by the renderers

		public static bool IsValid(string s)
		{
			return s != null && s.Length > 0;
		}

		public static bool IsEmpty(string s)
		{
			return s == null || s.Trim().Length == 0;
		}

		public static bool HasColor(Color color)
		{
			return color != Color.Empty && color != Color.Transparent && color.A != 0;
		}

		public static bool HasSomeBorders(Adornment adornment)
		{
			return adornment != null &&
				(adornment.LeftEdgeStyle != LineStyle.NoLine || adornment.RightEdgeStyle != LineStyle.NoLine ||
				 adornment.TopEdgeStyle != LineStyle.NoLine || adornment.BottomEdgeStyle != LineStyle.NoLine);
		}

		/// <summary>
		/// Writes the attributes and styles that BeforeRenderObject handlers gave the object.
		/// </summary>
		public static void writeUserAttribute(BeforeRenderObjectEvent ev, CrystalHtmlTextWriter writer)
		{
			foreach (DictionaryEntry e in ev.Attributes)
				writer.AddAttribute(e.Key.ToString(), Convert.ToString(e.Value));
			foreach (DictionaryEntry e in ev.Styles)
				writer.AddStyleAttribute(e.Key.ToString(), Convert.ToString(e.Value));
		}

		private static HttpBrowserCapabilities Browser
		{
			get
			{
				HttpContext context = HttpContext.Current;
				return context == null ? null : context.Request.Browser;
			}
		}

		private static bool IsBrowser(string name)
		{
			HttpBrowserCapabilities browser = Browser;
			return browser != null && string.Compare(browser.Browser, name, StringComparison.OrdinalIgnoreCase) == 0;
		}

		public static bool IsNetscape4
		{
			get { return IsBrowser("Netscape") && Browser.MajorVersion == 4; }
		}

		public static bool IsNetscape6Up
		{
			get { return IsBrowser("Netscape") && Browser.MajorVersion >= 6; }
		}

		public static bool IsSafari
		{
			get { return IsBrowser("Safari") || IsBrowser("AppleMAC-Safari"); }
		}

		/// <summary>
		/// A browser that takes CSS positioning; so is any request made outside a web page.
		/// </summary>
		public bool IsIE4Up()
		{
			HttpBrowserCapabilities browser = Browser;
			return browser == null || !(IsBrowser("IE") && browser.MajorVersion < 4);
		}

		#endregion

		#region events

		internal virtual void OnBeforeRenderObjectTag(BeforeRenderObjectTagEvent ev)
		{
			if (BeforeRenderObjectTag != null)
				BeforeRenderObjectTag(this, ev);
		}

		internal virtual void OnBeforeRenderDetailTag(RenderDetailTagEvent ev)
		{
			if (BeforeRenderDetailTag != null)
				BeforeRenderDetailTag(this, ev);
		}

		internal virtual void OnAfterRenderDetailTag(RenderDetailTagEvent ev)
		{
			if (AfterRenderDetailTag != null)
				AfterRenderDetailTag(this, ev);
		}

		#endregion

		#region the steps a subclass changes

		protected virtual void PreRender(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
		}

		protected virtual void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
		}

		/// <summary>
		/// Attributes that let the client act on the object (its kind and name).
		/// </summary>
		protected virtual void RenderTakeAction(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
		}

		protected virtual int GetReportObjectTag(ReportObjectInstance reportObject)
		{
			return FW_MEDIUM;
		}

		protected virtual bool NeedRenderEndTag(ReportObjectInstance reportObject)
		{
			return true;
		}

		/// <summary>
		/// An object whose adornment fills nothing gets a transparent background.
		/// </summary>
		protected virtual bool isTransparentBgNeeded(Adornment adornment)
		{
			return adornment == null || !HasColor(adornment.BackColor);
		}

		protected virtual bool IsOverflowHiddenNeeded(ReportObjectInstance reportObject, ReportContentRender topRender)
		{
			return false;
		}

		protected virtual Alignment GetDefaultHAlignment()
		{
			return Alignment.LeftAlign;
		}

		/// <summary>
		/// Borders are drawn outside the box the tag gets, so a subclass may shrink it.
		/// </summary>
		internal virtual void AdjustOffsetAndSizeForAdornments(ReportObjectInstance reportObject, ReportContentRender topRender,
			ref int offsetX, ref int offsetY, ref int width, ref int height)
		{
		}

		/// <summary>
		/// The object's hyperlink, if it has one.
		/// </summary>
		protected virtual string GetHyperLinkUrl(ReportContentRender topRender, ReportObjectInstance reportObject)
		{
			return IsValid(reportObject.HyperLink) ? reportObject.HyperLink : null;
		}

		#endregion

		/// <summary>
		/// Writes the object: its tag, its content, its end tag, with the events around them.
		/// </summary>
		public virtual void Render(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			BeforeRenderObjectEvent before = new BeforeRenderObjectEvent();
			before.Object = reportObject;
			topRender.OnBeforeRenderObject(before);

			PreRender(reportObject, topRender, writer);

			int tag = GetReportObjectTag(reportObject);
			if (tag != NO_TAG)
			{
				int x = reportObject.Offset.X + ParentOffsetXInTwips;
				int y = reportObject.Offset.Y + ParentOffsetYInTwips;
				if (x >= RightClipInTwips || y >= BottomClipInTwips)
					return;
				int width = Math.Min(reportObject.Size.Width, RightClipInTwips - x);
				int height = Math.Min(reportObject.Size.Height, BottomClipInTwips - y);
				AdjustOffsetAndSizeForAdornments(reportObject, topRender, ref x, ref y, ref width, ref height);

				BeforeRenderObjectTagEvent tagEvent = new BeforeRenderObjectTagEvent(writer);
				OnBeforeRenderObjectTag(tagEvent);
				if (tagEvent.NeedIdAttribute || (topRender is ReportPageRender && ((ReportPageRender)topRender).ShowAllPageIds))
					RenderId(reportObject, topRender, writer);
				if (tagEvent.NeedPosSizeAttribute && tagEvent.NeedStyleAttribute)
				{
					writer.writeActualTwipsPositionSize(width, height, x, y);
					writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, Z_Index.ToString());
				}
				if (tagEvent.NeedStyleAttribute)
				{
					string styleSheet = reportObject.ObjectFormat != null ? reportObject.ObjectFormat.StyleSheetName : null;
					if (IsValid(styleSheet))
						writer.AddAttribute(HtmlTextWriterAttribute.Class, styleSheet);
					else if (reportObject.Adornment != null && topRender.AdornmentManager != null)
						writer.AddAttribute(HtmlTextWriterAttribute.Class, topRender.AdornmentManager.GetCSSClassName(reportObject.Adornment));
					if (isTransparentBgNeeded(reportObject.Adornment))
						writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "transparent");
					if (IsOverflowHiddenNeeded(reportObject, topRender))
						writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");
				}
				if (tagEvent.NeedEventAttribute && topRender.EnableToolTips && IsValid(reportObject.ToolTip))
					writer.AddAttribute(HtmlTextWriterAttribute.Title, reportObject.ToolTip);
				RenderTakeAction(reportObject, topRender, writer);
				writeUserAttribute(before, writer);
				writer.RenderBeginTag(CrystalHtmlTextWriter.TAGS[(int)HtmlTags.TABLE]);
			}

			RenderContent(reportObject, topRender, writer);

			if (tag != NO_TAG && NeedRenderEndTag(reportObject))
				writer.RenderEndTag();

			AfterRenderObjectEvent after = new AfterRenderObjectEvent();
			after.Object = reportObject;
			topRender.OnAfterRenderObject(after);
		}

		protected virtual void RenderId(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			if (IsValid(reportObject.ObjectName))
				writer.AddAttribute(HtmlTextWriterAttribute.Id, reportObject.ObjectName);
		}

		#region content helpers

		/// <summary>
		/// Opens a one-cell table as wide as the object (twips), inside the current cell.
		/// </summary>
		protected void writeTableAndTr(int width, CrystalHtmlTextWriter writer)
		{
			writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width, width);
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
		}

		protected void closeTableAndTr(CrystalHtmlTextWriter writer)
		{
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// The horizontal alignment of the object's text; without a style sheet, the default one
		/// of the object's kind stands for DefaultAlign.
		/// </summary>
		protected void addHAlignmentAttribute(ObjectFormat format, bool validStyleSheet, CrystalHtmlTextWriter writer)
		{
			if (format == null)
				return;
			Alignment alignment = format.HorizontalAlignment;
			if (alignment == Alignment.DefaultAlign)
			{
				if (validStyleSheet)
					return;
				alignment = GetDefaultHAlignment();
			}
			string align = null;
			switch (alignment)
			{
				case Alignment.LeftAlign: align = "left"; break;
				case Alignment.RightAlign: align = "right"; break;
				case Alignment.HorizontalCenterAlign: align = "center"; break;
				case Alignment.Justified: align = "justify"; break;
			}
			if (align != null)
				writer.AddAttribute(HtmlTextWriterAttribute.Align, align);
		}

		/// <summary>
		/// The vertical alignment of a field's text, from its object format.
		/// </summary>
		protected void RenderVerticalStyle(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer, bool useAttribute)
		{
			if (reportObject.ObjectFormat == null)
				return;
			string align = null;
			switch (reportObject.ObjectFormat.VerticalAlignment)
			{
				case Alignment.TopAlign: align = "top"; break;
				case Alignment.VerticalCenterAlign: align = "middle"; break;
				case Alignment.BottomAlign: align = "bottom"; break;
			}
			if (align == null)
				return;
			if (useAttribute)
				writer.AddAttribute(HtmlTextWriterAttribute.Valign, align);
			else
				writer.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, align);
		}

		/// <summary>
		/// The font's style class, unless the object has a style sheet of its own.
		/// </summary>
		protected void addFontClassAttribute(FontColor fontColor, string styleSheet, FontColorManager manager, CrystalHtmlTextWriter writer)
		{
			if (fontColor == null || manager == null || IsValid(styleSheet))
				return;
			manager.AddFontColor(fontColor);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, manager.GetCSSClassName(fontColor));
		}

		/// <summary>
		/// With a style sheet the font comes from it; otherwise the font's colour is written on a
		/// font tag that the caller opens when this returns true.
		/// </summary>
		protected bool writeOverrideFontAttributes(FontColor fontColor, bool haveStyle, CrystalHtmlTextWriter writer)
		{
			if (fontColor == null || !haveStyle || !HasColor(fontColor.ForeColor))
				return false;
			writer.AddAttribute("color", ColorTranslator.ToHtml(fontColor.ForeColor));
			return true;
		}

		/// <summary>
		/// The CSS border style of a line style, as the adornment style sheet writes it: a missing
		/// edge is written only as the outset of a drop shadow.
		/// </summary>
		protected void addBorderStyleAttribute(LineStyle lineStyle, HtmlTextWriterStyle key, bool hasDropShadow, CrystalHtmlTextWriter writer)
		{
			string style = null;
			switch (lineStyle)
			{
				case LineStyle.SingleLine: style = "solid"; break;
				case LineStyle.DoubleLine: style = "double"; break;
				case LineStyle.DashLine: style = "dashed"; break;
				case LineStyle.DotLine: style = "dotted"; break;
				default: if (hasDropShadow) style = "outset"; break;
			}
			if (style != null)
				writer.AddStyleAttribute(key, style);
		}

		protected bool HasHyperLink(ReportObjectInstance reportObject)
		{
			return IsValid(reportObject.HyperLink);
		}

		/// <summary>
		/// A link the page posts back to itself (a script call) rather than one it navigates to.
		/// </summary>
		protected bool IsPostBackLink(string url)
		{
			return url != null && url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Whether the object belongs to the group that is being viewed.
		/// </summary>
		protected bool isCurrentDataContext(ReportObjectInstance reportObject, ReportContentRender topRender)
		{
			return IsValid(topRender.CurrentDataContext) && reportObject.DataContext == topRender.CurrentDataContext;
		}

		/// <summary>
		/// What a drill-down on the object passes on: the group path of its section.
		/// </summary>
		protected string BuildDrilldownValue(ReportObjectInstance reportObject)
		{
			return reportObject.DataContext;
		}

		/// <summary>
		/// Opens a link to the object's hyperlink; true when one was opened.
		/// </summary>
		protected bool RenderHyperLink(ReportObjectInstance reportObject, FontColor fontColor, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			string url = GetHyperLinkUrl(topRender, reportObject);
			if (!IsValid(url))
				return false;
			return RenderAnchorLink(url, reportObject, fontColor, topRender, writer);
		}

		/// <summary>
		/// Opens an anchor to the url in the object's font; the caller closes it.
		/// </summary>
		protected bool RenderAnchorLink(string url, ReportObjectInstance reportObject, FontColor fontColor, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Href, url);
			if (fontColor != null && HasColor(fontColor.ForeColor))
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(fontColor.ForeColor));
			writer.RenderBeginTag(HtmlTextWriterTag.A);
			return true;
		}

		#endregion
	}

	/// <summary>
	/// Renders pictures: the picture's url is the image prefix, its name and the image suffix.
	/// </summary>
	internal class ImageObjectRender : ReportObjectRender
	{
		public const string WEBKIT_OBJECT_CLASSID = "classid";
		public const string WEBKIT_OBJECT_CODEBASE = "codebase";
		public const string WEBKIT_EMBED_FLASHVARS = "flashvars";
		public const string WEBKIT_EMBED_WMODE = "wmode";

		protected virtual void RenderContent(ImageObjectInstance imageObject, ReportContentRender topRender, CrystalHtmlTextWriter writer, string imageName)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Src, imageName);
			writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width, getImageWidth(imageObject));
			writer.writeAttributeInPixels(HtmlTextWriterAttribute.Height, getImageHeight(imageObject));
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}

		protected override void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			ImageObjectInstance imageObject = reportObject as ImageObjectInstance;
			if (imageObject == null)
				return;
			byte[] png = getImageBytes(imageObject);
			string name = png != null && topRender.ImageWriter != null ? topRender.ImageWriter(png) : getImageName(imageObject);
			RenderContent(imageObject, topRender, writer, topRender.ImagePrefix + name + topRender.ImageSuffix);
		}

		/// <summary>
		/// The picture the page carries, as PNG: its PNG data, or its bitmap; null when it has none.
		/// </summary>
		protected virtual byte[] getImageBytes(ImageObjectInstance imageObject)
		{
			if (imageObject.ImageFormatType == ImageFormat.PNGImage && imageObject.PictureData is byte[])
				return (byte[])imageObject.PictureData;
			if (imageObject.bitmap == null)
				return null;
			using (System.IO.MemoryStream png = new System.IO.MemoryStream())
			{
				imageObject.bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
				return png.ToArray();
			}
		}

		/// <summary>
		/// The name the picture is served under: its object name and the group it shows.
		/// </summary>
		protected virtual string getImageName(ReportObjectInstance reportObject)
		{
			return HttpUtility.UrlEncode(reportObject.ObjectName + (IsValid(reportObject.DataContext) ? "_" + reportObject.DataContext : ""));
		}

		protected virtual int getImageWidth(ReportObjectInstance reportObject)
		{
			return reportObject.Size.Width;
		}

		protected virtual int getImageHeight(ReportObjectInstance reportObject)
		{
			return reportObject.Size.Height;
		}
	}

	/// <summary>
	/// Renders text objects: the lines shown on this page (StartLineN to EndLineN), each in a div
	/// aligned as its paragraph says, with each run in its font.
	/// </summary>
	internal class TextObjectRender : ReportObjectRender
	{
		private const string TAB = "&nbsp;&nbsp;&nbsp;&nbsp;";

		protected override bool IsOverflowHiddenNeeded(ReportObjectInstance reportObject, ReportContentRender topRender)
		{
			return topRender.EnableTextClipping;
		}

		protected override void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			TextObjectInstance textObject = reportObject as TextObjectInstance;
			if (textObject == null)
				throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			bool validStyleSheet = textObject.ObjectFormat != null && IsValid(textObject.ObjectFormat.StyleSheetName);
			int lineN = 1;
			foreach (Paragraph paragraph in textObject.Paragraphs)
			{
				foreach (TextLine line in paragraph.TextLines)
				{
					bool shown = textObject.EndLineN == 0 || (lineN >= textObject.StartLineN && lineN <= textObject.EndLineN);
					lineN++;
					if (!shown)
						continue;
					writer.AddStyleAttribute(HtmlTextWriterStyle.WhiteSpace, "nowrap");
					if (paragraph.Alignment != Alignment.DefaultAlign || !validStyleSheet)
						writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, AlignmentName(paragraph.Alignment));
					writer.RenderBeginTag(HtmlTextWriterTag.Div);
					if (line.TabUnits.Count > 0)
					{
						foreach (TabUnit unit in line.TabUnits)
							RenderElements(textObject, unit.ParagraphElements, validStyleSheet, topRender, writer);
					}
					else
					{
						RenderElements(textObject, line.ParagraphElements, validStyleSheet, topRender, writer);
					}
					writer.RenderEndTag();
				}
			}
		}

		private string AlignmentName(Alignment alignment)
		{
			switch (alignment)
			{
				case Alignment.RightAlign: return "right";
				case Alignment.HorizontalCenterAlign: return "center";
				case Alignment.Justified: return "justify";
			}
			return "left";
		}

		private void RenderElements(TextObjectInstance textObject, ParagraphElements elements, bool validStyleSheet, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			foreach (ParagraphElement element in elements)
			{
				TextElement text = element as TextElement;
				if (text == null)
				{
					writer.Write(TAB);
					continue;
				}
				addFontClassAttribute(text.FontColor, validStyleSheet ? textObject.ObjectFormat.StyleSheetName : null, topRender.FontColorManager, writer);
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				bool link = IsValid(text.EmbeddedHyperlink)
					? RenderAnchorLink(text.EmbeddedHyperlink, textObject, text.FontColor, topRender, writer)
					: RenderLink(textObject, text.FontColor, topRender, writer);
				writer.Write(HttpUtility.HtmlEncode(text.Text).Replace("  ", "&nbsp; "));
				if (link)
					writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// Opens the object's link around a run of text; true when one was opened.
		/// </summary>
		protected virtual bool RenderLink(TextObjectInstance textObject, FontColor fontColor, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			return RenderHyperLink(textObject, fontColor, topRender, writer);
		}
	}

	/// <summary>
	/// A row, column or cell of the table an HTML 3.2 page is laid out in; Offset is its start in
	/// twips.
	/// </summary>
	internal class PageTableElement32
	{
		public int Offset { get; set; }
		public Color BackGroundColor { get; set; } = Color.Transparent;

		internal virtual void OnBeforeRenderObjectTag(object source, BeforeRenderObjectTagEvent ev)
		{
		}

		internal virtual void OnBeforeRenderDetailTag(object source, RenderDetailTagEvent ev)
		{
		}

		internal virtual void OnAfterRenderDetailTag(object source, RenderDetailTagEvent ev)
		{
		}
	}
}
