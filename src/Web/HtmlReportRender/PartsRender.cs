/*
 * Renders a page of report parts as an HTML table when the top-level render is a
 * ReportPartsRender, and writes nothing otherwise. Render opens the table, adds an optional title
 * row, and writes one row per section. Each visible object in a section is drawn by the object
 * renderer chosen for it. Render then adds a row of previous and next links and closes the table.
 * Each navigation link is raised as a postback event when a page adapter and postback writer
 * exist; otherwise it is written as a drilldown anchor built from the render's prefix and suffix.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;
	
	internal class PartsRender
	{
		private const string ZERO = "0";

		public const string PART_NAVIGATENEXT = "navnext";
		public const string PART_NAVIGATEPREV = "navprev";

		private bool m_bHasBorder = false;

		public PartsRender()
		{
		}

		public virtual void Render(PageObject page, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			// Only a ReportPartsRender carries the title, button and postback settings used below.
			if (! (topRender is ReportPartsRender))
			{
				return;
			}

			ReportPartsRender render = (ReportPartsRender)topRender;
			// HasBorder defaults to false, which gives border 0; cellpadding 5 and cellspacing 0
			// are written on every call.
			string border = this.HasBorder ? "1" : ZERO;
			writer.AddAttribute(HtmlTextWriterAttribute.Border, border);
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "5");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, ZERO);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			// title
			RenderTitle(page, render, writer);

			// table content
			SectionInstances sectionInstances = page.SectionInstances;
			for (int nRow=0,nTotalRow=sectionInstances.Count; nRow < nTotalRow; nRow++)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				SectionInstance section = sectionInstances[nRow];
				ReportObjectInstances objs = section.ReportObjectInstances;
				// Tracks whether a nested cell, opened by an object that has not ended, is still
				// open within this row.
				bool bInBigTD = false;
				for (int n=0,total=objs.Count; n < total; n++)
				{
					ReportObjectInstance instance = objs[n];
					bool bInstanceVisible = instance.Visible;
					// When a format exists, ObjectFormat.Visible takes precedence over the
					// instance's own Visible flag.
					if (instance.ObjectFormat != null)
						bInstanceVisible = instance.ObjectFormat.Visible;
					if (bInstanceVisible)
					{
						CrystalHtmlTextWriter renderingWriter;
						bool bNeedToFixGridForHtml40 = false;

						// For Html40 output, grid and OLAP grid objects are rendered into a
						// separate Html32 writer with the same DPI. That writer's text is copied
						// into the main writer after rendering.
						if (topRender.OutputSchema == HtmlOutputSchema.Html40 && 
							(instance.Kind == ReportObjectInstanceKind.GridObjectInstance 
								|| instance.Kind == ReportObjectInstanceKind.OlapGridObjectInstance))
						{
							// must use Html32 for grids to guarantee the output format
							bNeedToFixGridForHtml40 = true;
							renderingWriter = new CrystalHtmlTextWriter(HtmlOutputSchema.Html32);
							renderingWriter.RenderingDPI = topRender.RenderingDPI;
						}
						else
						{
							renderingWriter = writer;
						}

						// An object that has not ended opens a full-width nested table in one
						// cell. Later objects share that cell until one whose HasObjectEnded is
						// true closes it. The flag stops the cell from opening twice.
						if ((!instance.HasObjectEnded) && (!bInBigTD))
						{
							writer.Write("<td><table width=\"100%\"><tr>");
							bInBigTD = true;
						}
						ReportObjectRender renderer = ReportContentRender.CreateObjectRender(instance, topRender);
						// The handler below sets NeedPosSizeAttribute to false for every object
						// drawn by this renderer.
						renderer.BeforeRenderObjectTag += new BeforeRenderObjectTagEventHandler(OnBeforeRenderObjectTag);
						renderer.Render(instance, topRender, renderingWriter);

                        if (bNeedToFixGridForHtml40)
                        {
                            // hack for making grid work for Html40 schema
                            writer.Write(renderingWriter.ToString());
                        }

						if (bInBigTD && instance.HasObjectEnded)
						{
							writer.Write("</tr></table></td>");
							bInBigTD = false;
						}
					}
				}
				writer.RenderEndTag();
			}

			// navigate links;
			RenderNavigateLinks(page, render, writer);

			writer.RenderEndTag();

		}
		internal virtual void OnBeforeRenderObjectTag(object source,BeforeRenderObjectTagEvent ev)
		{
			ev.NeedPosSizeAttribute = false;
		}

		public bool HasBorder
		{
			get
			{
				return this.m_bHasBorder;
			}
			set
			{
				this.m_bHasBorder = value;
			}
		}
		
		private void RenderTitle(PageObject page, ReportPartsRender topRender,CrystalHtmlTextWriter writer)
		{
			if (topRender.IsDisplayTitle)
			{
				SectionInstances sectionInstances = page.SectionInstances;
				int widthNum = 0;
				if (sectionInstances.Count > 0)
				{
					widthNum = (sectionInstances[0]).ReportObjectInstances.Count;
				}
				string reportTitle = null;
				if (page.PageInfo != null)
				{
					reportTitle = page.PageInfo.ReportTitle;
				}
				// An empty or missing title, including the case where PageInfo is null, writes no
				// title row.
				if (reportTitle != null && reportTitle.Length > 0)
				{
					writer.RenderBeginTag(HtmlTextWriterTag.Tr);
					// Attributes queued after the tr has begun are emitted on the td begun below.
					// The title cell spans as many columns as the first section has objects; a
					// count of 1 or less adds no colspan.
					writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");
					if (widthNum > 1) 
					{
						writer.AddAttribute(HtmlTextWriterAttribute.Colspan, widthNum.ToString());
					}
					writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
					writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
					writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.RenderBeginTag(HtmlTextWriterTag.B);
					writer.Write(HttpUtility.HtmlEncode(reportTitle));
					writer.RenderEndTag();
					writer.RenderEndTag();
					writer.RenderEndTag();
				}
			}
		}

		private void RenderNavigateLinks(PageObject page, ReportPartsRender topRender, CrystalHtmlTextWriter writer)
		{

			SectionInstances sectionInstances = page.SectionInstances;
			int widthNum = 0;
			if (sectionInstances.Count > 0)
			{
				widthNum = (sectionInstances[0]).ReportObjectInstances.Count;
			}

			// The row and cell open only when at least one button is shown, and the matching check
			// below closes both tags.
			if (topRender.HasPrevButton || topRender.HasNextButton)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");
				if (widthNum > 1) 
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Colspan, widthNum.ToString());
				}
				writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
			}
			if (topRender.HasPrevButton)
				this.RenderNavigatePrev(topRender, writer);
			if (topRender.HasNextButton)
				this.RenderNavigateNext(topRender, writer);
			
			if (topRender.HasPrevButton || topRender.HasNextButton)
			{
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}

		protected virtual void RenderNavigateNext(ReportPartsRender topRender, CrystalHtmlTextWriter output)
		{
			// With both a page adapter and a postback writer, the link is raised as a postback
			// event for PostBackControlID carrying PART_NAVIGATENEXT. It is written to
			// PostBackWriter, not to output.
			if (topRender.PageAdapter != null && topRender.PostBackWriter != null)
			{
				topRender.PageAdapter.RenderPostBackEvent(topRender.PostBackWriter, topRender.PostBackControlID, PART_NAVIGATENEXT, "", SharedSys.GetString("ID_NextPage"));
			}
			else
			{
				// Otherwise an anchor is built with DrilldownPrefix + "navnext" + DrilldownSuffix
				// as its href and the localized ID_NextPage text in brackets.
				StringBuilder nextPage = new StringBuilder();
				nextPage.Append("<a href=\"");
				nextPage.Append(topRender.DrilldownPrefix);
				nextPage.Append(PART_NAVIGATENEXT);
				nextPage.Append(topRender.DrilldownSuffix);
				nextPage.Append("\">");
				nextPage.Append(" [");
				nextPage.Append(SharedSys.GetString("ID_NextPage"));
				nextPage.Append("] ");
				nextPage.Append("</a>\r\n");
				string strBuf = nextPage.ToString();
				// Every ampersand in the finished markup becomes &amp;, including those in the
				// prefix, suffix and localized text.
				strBuf = strBuf.Replace("&", "&amp;");
				output.Write(strBuf);
			}
		}

		/// <summary>
		/// Mirrors RenderNavigateNext, using PART_NAVIGATEPREV and the ID_PrevPage string.
		/// </summary>
		protected virtual void RenderNavigatePrev(ReportPartsRender topRender, CrystalHtmlTextWriter output)
		{
			if (topRender.PageAdapter != null && topRender.PostBackWriter != null)
			{
				topRender.PageAdapter.RenderPostBackEvent(topRender.PostBackWriter, topRender.PostBackControlID, PART_NAVIGATEPREV, "", SharedSys.GetString("ID_PrevPage"));
			}

			else
			{
				StringBuilder prevPage = new StringBuilder();
			
				prevPage.Append("<a href=\"");
				prevPage.Append(topRender.DrilldownPrefix);
				prevPage.Append(PART_NAVIGATEPREV);
				prevPage.Append(topRender.DrilldownSuffix);
				prevPage.Append("\">");
				prevPage.Append(" [");
				prevPage.Append(SharedSys.GetString("ID_PrevPage"));
				prevPage.Append("] ");
				prevPage.Append("</a>\r\n");
				string strBuf = prevPage.ToString();
				strBuf = strBuf.Replace("&", "&amp;");
				output.Write(strBuf);
			}
		}
	}
}
