namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.Adapters;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;

	/// <summary>
	/// Renders report content (a section or a report object) to HTML: it owns the style sheet of
	/// the fonts and adornments the content uses, the drill-down and image link settings, and
	/// picks the renderer of each object.
	/// </summary>
	public class ReportContentRender : ReportRenderBase
	{
		private StyleSheetManager m_StyleSheetManager = new StyleSheetManager();
		private double m_ZoomFactor = 1.0;
		private bool m_EncodeHtmlForFields = true;
		private bool m_EnableTextClipping = true;
		private bool m_RenderCrosstabAsTable = true;

		/// <summary>
		/// The z-index of report objects; lines and boxes have their own.
		/// </summary>
		public const int DEFAULT_OBJECT_Z_INDEX = 20;

		public ReportContentRender()
		{
		}

		public FontColorManager FontColorManager
		{
			get { return m_StyleSheetManager.FontColorManager; }
		}

		public AdornmentManager AdornmentManager
		{
			get { return m_StyleSheetManager.AdornmentManager; }
		}

		/// <summary>
		/// Scale of the output; 1 is the report's own size.
		/// </summary>
		public virtual double ZoomFactor
		{
			get { return m_ZoomFactor; }
			set { m_ZoomFactor = value; }
		}

		public virtual bool EncodeHtmlForFields
		{
			get { return m_EncodeHtmlForFields; }
			set { m_EncodeHtmlForFields = value; }
		}

		public virtual bool EnableTextClipping
		{
			get { return m_EnableTextClipping; }
			set { m_EnableTextClipping = value; }
		}

		public virtual bool RenderCrosstabAsTable
		{
			get { return m_RenderCrosstabAsTable; }
			set { m_RenderCrosstabAsTable = value; }
		}

		public virtual bool DesignTimeRender { get; set; }
		public virtual string SubreportDrilldownPrefix { get; set; }
		public virtual string SubreportDrilldownSuffix { get; set; }
		public virtual string GraphDrilldownPrefix { get; set; }
		public virtual string GraphDrilldownSuffix { get; set; }

		/// <summary>
		/// The data context (group path) of the view being shown; a field of that group offers no
		/// drill-down to it.
		/// </summary>
		public virtual string CurrentDataContext { get; set; }

		/// <summary>
		/// Where post-back links go on devices whose adapter writes them (mobile pages).
		/// </summary>
		public virtual PageAdapter PageAdapter { get; set; }
		public virtual HtmlTextWriter PostBackWriter { get; set; }
		public virtual string PostBackControlID { get; set; }

		/// <summary>
		/// Writes a picture of the page (PNG bytes) where the image URL serves it and gives the name
		/// the URL takes; without one a picture is named after its object.
		/// </summary>
		public virtual Func<byte[], string> ImageWriter { get; set; }

		public virtual int GetReportObjectZIndex(ReportObjectInstance reportObject)
		{
			return DEFAULT_OBJECT_Z_INDEX;
		}

		protected internal virtual void OnBeforeRenderObject(BeforeRenderObjectEvent e)
		{
			BeforeRenderObjectEventHandler handler = (BeforeRenderObjectEventHandler)Events[EventBeforeRenderObject];
			if (handler != null)
				handler(this, e);
		}

		protected internal virtual void OnAfterRenderObject(AfterRenderObjectEvent e)
		{
			AfterRenderObjectEventHandler handler = (AfterRenderObjectEventHandler)Events[EventAfterRenderObject];
			if (handler != null)
				handler(this, e);
		}

		protected internal virtual void OnBeforeRenderDrilldown(BeforeRenderDrilldownEvent e)
		{
			BeforeRenderDrilldownEventHandler handler = (BeforeRenderDrilldownEventHandler)Events[EventBeforeRenderDrilldown];
			if (handler != null)
				handler(this, e);
		}

		protected internal override void Render(object reportContent, CrystalHtmlTextWriter writer)
		{
			writer.ZoomFactor = ZoomFactor;
			base.Render(reportContent, writer);
		}

		/// <summary>
		/// The style classes of the fonts and adornments the content uses.
		/// </summary>
		protected override string AddOnStyle(object reportContent)
		{
			m_StyleSheetManager.BuildStyleSheet(reportContent);
			CrystalHtmlTextWriter styleWriter = new CrystalHtmlTextWriter(OutputSchema);
			styleWriter.RenderingDPI = RenderingDPI;
			styleWriter.ZoomFactor = ZoomFactor;
			styleWriter.WriteLine("<style type=\"text/css\">");
			m_StyleSheetManager.RenderStyleSheet(styleWriter);
			styleWriter.WriteLine("</style>");
			return styleWriter.ToString();
		}

		protected internal override void RenderContent(object reportContent, CrystalHtmlTextWriter writer)
		{
			if (reportContent is SectionInstance)
			{
				new SectionRender().Render((SectionInstance)reportContent, this, writer);
			}
			else if (reportContent is ReportObjectInstance)
			{
				ReportObjectInstance reportObject = (ReportObjectInstance)reportContent;
				ReportObjectRender render = CreateObjectRender(reportObject, this);
				render.RightClipInTwips = reportObject.Offset.X + reportObject.Size.Width;
				render.BottomClipInTwips = reportObject.Offset.Y + reportObject.Size.Height;
				render.Render(reportObject, this, writer);
			}
			else
			{
				base.RenderContent(reportContent, writer);
			}
		}

		/// <summary>
		/// The renderer of a report object: by its kind (a chart gets the graph renderer of the page,
		/// the parts or the content, other pictures the image renderer), and for compact and WML
		/// output the plain renderers that need no positioning.
		/// </summary>
		internal static ReportObjectRender CreateObjectRender(ReportObjectInstance reportObject, ReportContentRender topRender)
		{
			bool simple = topRender.OutputSchema == HtmlOutputSchema.Chtml || topRender.OutputSchema == HtmlOutputSchema.Wml;
			if (reportObject is BoxObjectInstance)
				return new BoxObjectRender();
			if (reportObject is LineObjectInstance)
				return new LineObjectRender();
			if (reportObject is TextFieldObjectInstance)
				return simple ? (ReportObjectRender)new SimpleTextFieldObjectRender() : new TextFieldObjectRender();
			if (reportObject is TextObjectInstance)
				return simple ? (ReportObjectRender)new SimpleTextObjectRender() : new TextObjectRender();
			if (reportObject is NumericFieldObjectInstance)
				return simple ? (ReportObjectRender)new SimpleNumericFieldObjectRender() : new NumericFieldObjectRender();
			if (reportObject is FieldObjectInstance)
				return simple ? (ReportObjectRender)new SimpleFieldObjectRender() : new FieldObjectRender();
			if (reportObject is SubreportObjectInstance)
				return topRender is ReportPageRender ? new PageSubreportObjectRender() : new SubreportObjectRender();
			if (reportObject is FlashObjectInstance)
				return new FlashObjectRender();
			if (reportObject is ImageObjectInstance)
			{
				if (simple)
					return new SimpleImageObjectRender();
				if (!(reportObject is ChartObjectInstance))
					return new ImageObjectRender();
				if (topRender is ReportPageRender)
					return new PageGraphObjectRender();
				return topRender is ReportPartsRender ? new PartGraphObjectRender() : new GraphObjectRender();
			}
			if (reportObject is OlapGridObjectInstance)
				return topRender.OutputSchema == HtmlOutputSchema.Html32 ? (ReportObjectRender)new OlapGridObjectRender32() : new OlapGridObjectRender();
			if (reportObject is GridObjectInstance)
				return topRender.OutputSchema == HtmlOutputSchema.Html32 ? (ReportObjectRender)new GridObjectRender32() : new GridObjectRender();
			return new ReportObjectRender();
		}
	}

	/// <summary>
	/// Renders a page: its boxes, lines and sections, placed at PageXOffset, PageYOffset; in
	/// HTML 3.2 its objects in the cells of a table instead.
	/// </summary>
	public class ReportPageRender : ReportContentRender
	{
		public const string FIELD_VALUE_DATA_CONTEXT_ID_PREFIX = "crfvdc";

		private bool m_NeedRenderPageSection = true;

		public ReportPageRender()
		{
		}

		/// <summary>
		/// Each page keeps its own top and bottom margin (as when pages are shown apart).
		/// </summary>
		public virtual bool SeparatePages { get; set; }

		/// <summary>
		/// Whether page headers and footers are shown; without them pages join into one run.
		/// </summary>
		public virtual bool NeedRenderPageSection
		{
			get { return m_NeedRenderPageSection; }
			set { m_NeedRenderPageSection = value; }
		}

		public virtual int PageXOffset { get; set; }
		public virtual int PageYOffset { get; set; }
		public virtual int PageNumber { get; set; }
		public virtual PageInfo PageInfo { get; set; }
		public virtual bool IsForReportParts { get; set; }

		/// <summary>
		/// Write the id of every object, boxes included.
		/// </summary>
		public virtual bool ShowAllPageIds { get; set; }

		/// <summary>
		/// Write the attributes through which the client acts on objects.
		/// </summary>
		public virtual bool IsRenderTakeAction { get; set; }

		/// <summary>
		/// The id of the hidden field that holds the page's n-th field value data context.
		/// </summary>
		public virtual string GetNthFieldValueDataContextId(int index)
		{
			return FIELD_VALUE_DATA_CONTEXT_ID_PREFIX + index;
		}

		protected internal override void RenderContent(object reportContent, CrystalHtmlTextWriter writer)
		{
			if (reportContent is PageObject && OutputSchema == HtmlOutputSchema.Html32)
				new PageRender32().Render((PageObject)reportContent, this, writer);
			else if (reportContent is PageObject)
				new PageRender().Render((PageObject)reportContent, this, writer);
			else
				base.RenderContent(reportContent, writer);
		}
	}

	/// <summary>
	/// Renders report parts (a page's objects as a list, for small devices), with navigation to
	/// the previous and next parts.
	/// </summary>
	public class ReportPartsRender : ReportContentRender
	{
		public virtual bool HasPrevButton { get; set; }
		public virtual bool HasNextButton { get; set; }
		public virtual bool IsDisplayTitle { get; set; }

		protected internal override void RenderContent(object reportContent, CrystalHtmlTextWriter writer)
		{
			if (!(reportContent is PageObject))
			{
				base.RenderContent(reportContent, writer);
				return;
			}
			new PartsRender().Render((PageObject)reportContent, this, writer);
		}
	}

	/// <summary>
	/// The style classes of the fonts that text uses.
	/// </summary>
	public class FontColorManager : StyleManagerBase
	{
		protected const string CSS_FONT_PREFIX = "fc";

		public virtual void AddFontColor(FontColor fontColor)
		{
			if (fontColor != null)
				AddStyle(fontColor);
		}

		public virtual string GetCSSClassName(FontColor fontColor)
		{
			return base.GetCSSClassName(fontColor);
		}

		public override void RenderStyleSheet(CrystalHtmlTextWriter writer)
		{
			for (int i = 0; i < m_styleArray.Count; i++)
			{
				FontColor font = (FontColor)m_styleArray[i];
				writeBeginStyleSheet(GetCSSClassName(font), writer);
				writer.WriteStyleAttribute("font-family", font.FaceName);
				writer.WriteStyleAttribute("font-size", ((font.FontSize / 20.0) * writer.ZoomFactor).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "pt");
				writer.WriteStyleAttribute("font-weight", font.Weight.ToString());
				writer.WriteStyleAttribute("font-style", font.Italic ? "italic" : "normal");
				if (font.Underlined || font.StrikeOut)
					writer.WriteStyleAttribute("text-decoration", font.Underlined ? "underline" : "line-through");
				if (ReportObjectRender.HasColor(font.ForeColor))
					writer.WriteStyleAttribute("color", ColorTranslator.ToHtml(font.ForeColor));
				writeEndStyleSheet(writer);
			}
		}

		protected override string getStylePrefix()
		{
			return CSS_FONT_PREFIX;
		}
	}
}
