/*
 * Renders subreport report objects in one of two ways. An on-demand subreport becomes a one-cell
 * table holding display text, optionally wrapped in a drilldown link built from the top renderer's
 * prefix, the event-adjusted value and its suffix. Any other subreport renders its nested page
 * with PageRender for the HTML 4.0 schema, or with PageRender32 otherwise. During the HTML 4.0
 * nested render the top renderer's drilldown flag is switched off and restored afterward.
 * BuildDrilldownValue and the before and after page hooks are virtual and do nothing here.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Drawing;
	using System.Text;
	using System.Web;
	using System.Web.UI;

	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;

	/// <summary>
	/// Renders subreport objects.
	/// </summary>
	internal class SubreportObjectRender : ReportObjectRender
	{
		public SubreportObjectRender()
		{
		}

		protected override int GetReportObjectTag(ReportObjectInstance reportObject)
		{
			if (reportObject is OnDemandSubreportObjectInstance)
				return FW_MEDIUM;
			else
				return (int)HtmlTextWriterTag.Table;
		}

		/// <summary>
		/// Never asks for a transparent background, whatever the adornment.
		/// </summary>
		protected override bool isTransparentBgNeeded(Adornment adornment)
		{
			return false;
		}

		/// <summary>
		/// Only on-demand subreports request a rendered end tag.
		/// </summary>
		protected override bool NeedRenderEndTag(ReportObjectInstance reportObject)
		{
			if (reportObject is OnDemandSubreportObjectInstance)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Overridden with an empty body, so no pre-render work is done for subreport objects.
		/// </summary>
		override protected void PreRender(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
		}

		override protected void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			// Render subreport non-wysiwyg
			if (!(reportObject is SubreportObjectInstanceBase))
				throw new System.ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));

			if (reportObject is OnDemandSubreportObjectInstance)
			{
				OnDemandSubreportObjectInstance osro = (OnDemandSubreportObjectInstance) reportObject;

				string styleSheetName = osro.ObjectFormat.StyleSheetName;
				bool isStyleSheet = ReportObjectRender.IsValid(styleSheetName);

				int width = osro.Size.Width;
				// When the adornment has any border, the width is reduced by a fixed 75 before it
				// is written in pixels; for example, 1500 becomes 1425.
				if (ReportObjectRender.HasSomeBorders(osro.Adornment))
				{
					width -= 75;
				}

				// Before and after detail-tag events bracket all of the table markup.
				RenderDetailTagEvent ev = new RenderDetailTagEvent(writer, true);
				OnBeforeRenderDetailTag(ev);

				writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width, width);
				writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				writer.RenderBeginTag(HtmlTextWriterTag.Table);
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				// Font class and alignment are queued before the Td begin tag, so they attach to
				// the cell.
				addFontClassAttribute(osro.FontColor, styleSheetName, topRender.FontColorManager, writer);
				addHAlignmentAttribute(osro.ObjectFormat, isStyleSheet, writer);
				writer.RenderBeginTag(HtmlTextWriterTag.Td);

				if (topRender.EnableDrilldown)
				{
					// The value passes through the before-drilldown event so handlers can replace
					// it. It is then URL-encoded between the prefix and suffix to form the link's
					// href.
					string value = this.BuildDrilldownValue(osro, topRender);
					BeforeRenderDrilldownEvent ev2 = new BeforeRenderDrilldownEvent();
					ev2.Value = value;
					topRender.OnBeforeRenderDrilldown(ev2);         // Fire the event here

					StringBuilder sb = new StringBuilder();
					sb.Append(topRender.SubreportDrilldownPrefix);
					sb.Append(HttpUtility.UrlEncode(ev2.Value));
					sb.Append(topRender.SubreportDrilldownSuffix);

					writer.AddAttribute(HtmlTextWriterAttribute.Href, sb.ToString());
					addFontClassAttribute(osro.FontColor, styleSheetName, topRender.FontColorManager, writer);
					writer.AddAttribute(HtmlTextWriterAttribute.Class, DRILL_CURSOR);
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");	// make the drilldown as large as the parent
					writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "block");
					writer.RenderBeginTag(HtmlTextWriterTag.A);
				}

				string displayText = osro.DisplayString;
				// For invalid text, an empty string becomes as many spaces as the subreport name
				// has characters: "Sales" gives five. Any other invalid string is replaced by the
				// name itself.
				if (!ReportObjectRender.IsValid(displayText))
				{
                    if (ReportObjectRender.IsEmpty(displayText))
					{
						StringBuilder sb = new StringBuilder();
						for (int i = 0; i < osro.SubreportName.Length; ++i)
							sb.Append(' ');
						displayText = sb.ToString();
					}
					else
						displayText = osro.SubreportName;
				}
				// After HTML encoding, every space becomes &nbsp;, so blank fallback text still
				// takes up width.
				displayText = HttpUtility.HtmlEncode(displayText).Replace(" ", "&nbsp;");

				writer.Write(displayText);

				// The end tags mirror the opens: the link only when drilldown was on, then cell,
				// row and table.
				if (topRender.EnableDrilldown)
				{
					writer.RenderEndTag();  // </A>
				}

				writer.RenderEndTag();  // </TD>
				writer.RenderEndTag();  // </TR>
				writer.RenderEndTag();  // </TABLE>

				RenderDetailTagEvent ev2b = new RenderDetailTagEvent(writer, true);
				OnAfterRenderDetailTag(ev2b);
			}
			else
			{
				SubreportObjectInstance subreportObject = (SubreportObjectInstance) reportObject;
				// The nested page takes the object's size before it renders.
				subreportObject.SubreportPage.Size = subreportObject.Size;

				if (topRender.OutputSchema == HtmlOutputSchema.Html40)
				{
					PageRender pr = new PageRender();

					this.BeforeSubreportPageRender(subreportObject, topRender);

					// The drilldown flag is saved, cleared for the nested page render, then
					// restored. When it was on and IsNetscape4 is false, the whole page is wrapped
					// in one div whose onclick carries the drilldown string.
					bool oldDrill = topRender.EnableDrilldown;
					if (oldDrill && !ReportObjectRender.IsNetscape4)
					{
						// Render subreport via a div to render the drilldown information.
						RenderDetailTagEvent ev2c = new RenderDetailTagEvent(writer, true);
						OnBeforeRenderDetailTag(ev2c);

						writer.AddAttribute(HtmlTextWriterAttribute.Onclick, this.GetDrilldownString(subreportObject, topRender));
						writer.AddAttribute(HtmlTextWriterAttribute.Class, DRILL_CURSOR);
						writer.RenderBeginTag(HtmlTextWriterTag.Div);
					}

					topRender.EnableDrilldown = false;
					pr.Render(subreportObject.SubreportPage, topRender, writer);
					topRender.EnableDrilldown = oldDrill;

					if (oldDrill && !ReportObjectRender.IsNetscape4)
					{
						writer.RenderEndTag(); // </DIV>

						RenderDetailTagEvent ev2x = new RenderDetailTagEvent(writer, true);
						OnAfterRenderDetailTag(ev2x);
					}

					this.AfterSubreportPageRender(subreportObject, topRender);
				}
				else
				{
					// Other schemas use PageRender32, leaving drilldown unchanged and skipping the
					// before and after hooks.
					PageRender32 pr = new PageRender32();
					pr.Render(subreportObject.SubreportPage, topRender, writer);
				}

			}
		}	// function RenderContent

		/// <summary>
		/// Builds the same prefix, value and suffix string as the on-demand link, but appends the
		/// event-adjusted value without URL encoding. The result is used as an onclick attribute.
		/// </summary>
		protected virtual string GetDrilldownString(SubreportObjectInstanceBase rptObj, ReportContentRender topRender)
		{
			string value = this.BuildDrilldownValue(rptObj, topRender);
			BeforeRenderDrilldownEvent ev = new BeforeRenderDrilldownEvent();
			ev.Value = value;
			topRender.OnBeforeRenderDrilldown(ev);			// Fire the event here

			StringBuilder sb = new StringBuilder();
			sb.Append(topRender.SubreportDrilldownPrefix);
			sb.Append(ev.Value);
			sb.Append(topRender.SubreportDrilldownSuffix);

			return sb.ToString();
		}

		protected virtual void BeforeSubreportPageRender(SubreportObjectInstanceBase subreportObject, ReportContentRender topRender)
		{
		}

		protected virtual void AfterSubreportPageRender(SubreportObjectInstanceBase subreportObject, ReportContentRender topRender)
		{
		}

		/// <summary>
		/// Returns empty here; the result feeds both drilldown paths, so overrides supply the real
		/// value.
		/// </summary>
		protected virtual string BuildDrilldownValue(SubreportObjectInstanceBase subreportObject, ReportContentRender topRender)
		{
			return string.Empty;
		}
	}
}
