/*
 * Renders report sections and subreport objects as HTML. SectionRender.Render raises a
 * before-render event, writes an empty positioned div carrying the section's id, class, position,
 * size and background colour, then renders each visible child object and raises an after-render
 * event. SubreportObjectRender handles subreports in one of two ways. For an on-demand subreport
 * it writes a one-cell table showing the subreport name, optionally wrapped in a drilldown link.
 * Otherwise it renders the embedded subreport page with a page renderer chosen by output schema,
 * with drilldown switched off for the nested page. Virtual hooks let subclasses supply drilldown
 * values and run code around the nested page render.
 */
#pragma warning disable 1634, 1691
#region Using Directives

using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Reflection.Emit;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using AlraLios.FenraBex.ViewerObjectModel;
using Microsoft.Win32;
using AlraLios.Shared;
#endregion

#pragma warning restore 1634, 1691
namespace AlraLios.Web.HtmlReportRender{
	#region internal class SectionRender

	/// <summary>
	/// Turns one SectionInstance into HTML through Render, and hands the section's objects to
	/// per-object renderers in RenderContent.
	/// </summary>
	internal class SectionRender
	{
		#region Default Constructors

		/// <summary>
		/// This is public default constructor
		/// </summary>
		public SectionRender()
		{
		}

		#endregion

		#region class constants

		#endregion

		#region public properties & related fields

		/// <summary>
		/// Amount subtracted from the section's Y offset, both for the section div and for the
		/// parent offset and clip bounds given to child objects. For example, an OffsetInPage.Y of
		/// 2000 with OffsetAdjustY 500 places the section at 1500.
		/// </summary>
		public virtual int OffsetAdjustY
		{
			get
			{
				return m_lOffsetAdjustY;
			}
			set
			{
				m_lOffsetAdjustY = value;
			}
		}
		private int m_lOffsetAdjustY = 0;
		#endregion

		#region protected properties and other accessor methods & related fields
		#endregion

		#region public methods
		#endregion

		#region abstract methods & default implementation
		#endregion

		#region possibly overridden methods

		/// <summary>
		/// Empty hook; Render calls it first, before any event or markup.
		/// </summary>
		protected virtual void PreRender(SectionInstance section, ReportContentRender topRender)
		{
		}


		/// <summary>
		/// The order is fixed: PreRender, the before event, the section div, the child objects,
		/// then the after event. Handlers of the after event therefore run once all of the
		/// section's markup is written.
		/// </summary>
		public virtual void Render(SectionInstance section, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			PreRender(section , topRender);

			// Created before any attributes are added because the same event object is passed to
			// writeUserAttribute below.
			BeforeRenderObjectEvent ore = new BeforeRenderObjectEvent();
			ore.Object = section;
			topRender.OnBeforeRenderObject(ore);

			SectionOptionsInstance options = section.OptionsInstance;

			// Stays null when the section has no options, so IsValid decides with a null name and
			// no class attribute is written.
			string styleSheet = null;
			if(options != null)
			{
				styleSheet = options.StyleSheetName;
			}

			bool validStyleSheet = ReportObjectRender.IsValid(styleSheet);
			bool specifyBgColor = ReportObjectRender.HasColor(section.BackColor);

			// The attributes and styles added from here on are only queued on the writer, and all
			// of them go onto the div opened by RenderBeginTag below.
			if(section.SectionName != null) writer.AddAttribute(HtmlTextWriterAttribute.Id, section.SectionName);
			writer.AddStyleAttribute(AlraLios.Shared.HtmlTextWriterStyle2.CD_Position, "3");
			if(validStyleSheet)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, styleSheet);
			}
			ReportObjectRender.writeUserAttribute(ore, writer);

            TwipPoint offsetInPage = section.OffsetInPage;
			// Moves the written position up by OffsetAdjustY; RenderContent applies the same shift
			// to the child objects.
			offsetInPage.Y -= OffsetAdjustY;

			writer.writeActualTwipsPositionSize(section.Size.Width, section.Size.Height, offsetInPage.X, offsetInPage.Y);

			bool overridden  = false;
			if(options != null)
			{
				overridden = options.IsOverridden(SectionOptionsProperty.BackColor);
			}

			// The section background colour is written when there is no valid style sheet or the
			// back colour was overridden in the options, and the colour is a real colour.
			// Otherwise the colour comes from the class attribute or is left unset.
			if((!validStyleSheet || overridden) && specifyBgColor)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, System.Drawing.ColorTranslator.ToHtml(section.BackColor));
				writer.AddStyleAttribute(AlraLios.Shared.HtmlTextWriterStyle2.CD_CanvasBackgroundColor, System.Drawing.ColorTranslator.ToHtml(section.BackColor));
			}
			// The div is closed at once, so child objects are written after it as siblings rather
			// than inside it, and they place themselves using the offsets RenderContent passes
			// them.
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderEndTag();
			writer.WriteLine();

			RenderContent(section, topRender, writer);

			AfterRenderObjectEvent aore = new AfterRenderObjectEvent();
			aore.Object = section;
			topRender.OnAfterRenderObject(aore);
		}


		/// <summary>
		/// Renders each object in order with a renderer from
		/// ReportContentRender.CreateObjectRender, which works out its position from the section
		/// offset and its clip bounds from the section's edges.
		/// </summary>
		protected virtual void RenderContent(SectionInstance section, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			ReportObjectInstances objects = section.ReportObjectInstances;
			int max = objects.Count;
			for(int i = 0 ; i<max ; i++)
			{
				ReportObjectInstance obj = objects[i];
				// Passes the section's export flag on to the object before it is rendered.
				obj.ForExport = section.ForExport;

				// When the object has an ObjectFormat, that format's Visible flag decides and the
				// object's own Visible flag is ignored.
				bool render = obj.Visible;
				if(obj.ObjectFormat != null)
					render = obj.ObjectFormat.Visible;
				if(render)
				{
					ReportObjectRender objRender = ReportContentRender.CreateObjectRender(obj, topRender);

					TwipPoint newoffset = section.OffsetInPage;
					newoffset.Y -= OffsetAdjustY;
					objRender.ParentOffsetXInTwips = newoffset.X;
					objRender.ParentOffsetYInTwips = newoffset.Y;
					// Receives the unadjusted section offset, unlike the parent offsets above,
					// which have OffsetAdjustY subtracted.
					objRender.SectionOffsetInPage = section.OffsetInPage;
					objRender.SectionBackColor = section.BackColor;
					// The clip edges are the adjusted section corner plus its size, e.g. X 100 and
					// width 5000 give a right clip of 5100.
					objRender.RightClipInTwips = newoffset.X + section.Size.Width;
					objRender.BottomClipInTwips = newoffset.Y + section.Size.Height;
					objRender.Render(obj, topRender, writer);
					
				}
			}
		}
		#endregion

	}
	#endregion // SectionRender

	#region internal class SubreportObjectRender

	/// <summary>
	/// Renders a SubreportObjectInstance either as a clickable name cell for on-demand subreports
	/// or as the full embedded subreport page.
	/// </summary>
	internal class SubreportObjectRender: ReportObjectRender
	{
		#region Default Constructors

		/// <summary>
		/// This is public default constructor
		/// </summary>
        public SubreportObjectRender()
		{
		}

		#endregion

		#region class constants

		#endregion

		#region public properties & related fields
		#endregion

		#region protected properties and other accessor methods & related fields
		#endregion

		#region public methods
		#endregion

		#region possibly overridden methods

		/// <summary>
		/// On-demand subreports get FW_MEDIUM as their tag value and all other subreports get 501.
		/// </summary>
		protected override int GetReportObjectTag(ReportObjectInstance reportObject)
		{
			SubreportObjectInstance rob = (SubreportObjectInstance)reportObject;
			if(rob.IsOnDemandSubreport)
				return FW_MEDIUM;
			else
				return 501;
		}


		/// <summary>
		/// Subreports never request a transparent background, whatever the adornment.
		/// </summary>
		protected override bool isTransparentBgNeeded(Adornment adornment)
		{
			return false;
		}


		/// <summary>
		/// An end tag is requested only for on-demand subreports. Embedded pages close their own
		/// markup through the page renderer.
		/// </summary>
		protected override bool NeedRenderEndTag(ReportObjectInstance reportObject)
		{
			SubreportObjectInstance rob = (SubreportObjectInstance)reportObject;
			return rob.IsOnDemandSubreport;
		}


		/// <summary>
		/// Overridden to do nothing for subreports.
		/// </summary>
		protected override void PreRender(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
		}


		protected override void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			// Any object that is not a SubreportObjectInstance is rejected with an
			// ArgumentException.
			if((reportObject is SubreportObjectInstance) == false)
				throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			SubreportObjectInstance subreportObject = (SubreportObjectInstance)reportObject;

			if(subreportObject.IsOnDemandSubreport)	// show button
			{
				string styleSheet = subreportObject.ObjectFormat.StyleSheetName;
				bool validStyleSheet = ReportObjectRender.IsValid(styleSheet);
				int width = subreportObject.Size.Width;
				// With borders, the table width shrinks by 75, e.g. 1500 becomes 1425, before
				// writeAttributeInPixels writes it.
				if(ReportObjectRender.HasSomeBorders(subreportObject.Adornment))
				{
					width -= 15 * 5;
				}

				// Detail-tag events bracket the whole table; the matching after event is raised
				// once all four end tags are written.
				RenderDetailTagEvent detailEvent = new RenderDetailTagEvent(writer, true);
				OnBeforeRenderDetailTag(detailEvent);
				
				writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width, width);
				writer.AddAttribute(AlraLios.Shared.HtmlTextWriterStyle2.CD_Border, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				writer.RenderBeginTag(HtmlTextWriterTag.Table);
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				// These attributes are queued while the tr is open, so they land on the td that is
				// opened next.
				addFontClassAttribute(subreportObject.FontColor, styleSheet, topRender.FontColorManager, writer);
				addHAlignmentAttribute(subreportObject.ObjectFormat, validStyleSheet, writer);
				writer.RenderBeginTag(HtmlTextWriterTag.Td);

				// With drilldown on, the name is wrapped in a link whose href is the prefix, the
				// URL-encoded event value and the suffix. Handlers of OnBeforeRenderDrilldown may
				// replace the value before it is encoded.
				if(topRender.EnableDrilldown)
				{
					string rportDrill = BuildDrilldownValue(subreportObject, topRender);
					BeforeRenderDrilldownEvent drillEvent = new BeforeRenderDrilldownEvent();
					drillEvent.Value = rportDrill;
					topRender.OnBeforeRenderDrilldown(drillEvent);

					StringBuilder onclickString = new StringBuilder();
					onclickString.Append(topRender.SubreportDrilldownPrefix);
					onclickString.Append(HttpUtility.UrlEncode(drillEvent.Value));
					onclickString.Append(topRender.SubreportDrilldownSuffix);
					writer.AddAttribute(HtmlTextWriterAttribute.Href, onclickString.ToString());
					addFontClassAttribute(subreportObject.FontColor, styleSheet, topRender.FontColorManager, writer);
					writer.AddAttribute(HtmlTextWriterAttribute.Class, DRILL_CURSOR);
					writer.RenderBeginTag(HtmlTextWriterTag.A);
				}
				string rptName = subreportObject.DisplayString;
				// The display string is used when valid. An empty one is replaced by as many
				// spaces as SubreportName has characters, and any other invalid one is replaced by
				// SubreportName itself.
				if(ReportObjectRender.IsValid(rptName) == false)
				{
					if(ReportObjectRender.IsEmpty(rptName))
					{
						StringBuilder sbTemp = new StringBuilder();
						for(int i=0 ; i<subreportObject.SubreportName.Length ; i++)
						{
							sbTemp.Append(' ');
						}
						rptName = sbTemp.ToString();
					}
					else
					{
						rptName = subreportObject.SubreportName;
					}
				}
				// Spaces become &nbsp; so the name does not wrap or collapse in the cell. Together
				// with the padding above, a 6-character SubreportName with an empty display string
				// writes six &nbsp; entities.
				rptName = HttpUtility.HtmlEncode(rptName).Replace(" ", "&nbsp;");
				writer.Write(rptName);
				// The end tags close, in reverse order, the link if one was opened, then the td,
				// tr and table.
				if(topRender.EnableDrilldown)
				{
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
				writer.RenderEndTag();
				writer.RenderEndTag();
				RenderDetailTagEvent detailEvent2 = new RenderDetailTagEvent(writer, true);
				OnAfterRenderDetailTag(detailEvent2);
			}
			else	// show Page
			{

					
				// The subreport page takes the object's size before either page renderer runs.
				subreportObject.SubreportPage.Size = subreportObject.Size;
				//render subreport as is
				if(topRender.OutputSchema == HtmlOutputSchema.Html40)
				{
					PageRender subRender = new PageRender();
					BeforeSubreportPageRender(subreportObject, topRender);
					bool saveDrilldown = topRender.EnableDrilldown;
					// The clickable wrapper div is written only when drilldown was on and
					// IsNetscape4 is false, and it is closed under the same test after the page.
					if(saveDrilldown && !IsNetscape4)
					{
						RenderDetailTagEvent detailEvent = new RenderDetailTagEvent(writer, true);
						OnBeforeRenderDetailTag(detailEvent);
						writer.AddAttribute(HtmlTextWriterAttribute.Onclick, GetDrilldownString(subreportObject , topRender));
						writer.AddAttribute(HtmlTextWriterAttribute.Class, DRILL_CURSOR);
						writer.RenderBeginTag(HtmlTextWriterTag.Div);
					}
					// Drilldown is turned off while the nested page renders, so its own objects
					// add no drilldown markup. The saved value is restored right after.
					topRender.EnableDrilldown = false;
					subRender.Render(subreportObject.SubreportPage, topRender, writer);
					topRender.EnableDrilldown = saveDrilldown;
					if(saveDrilldown && !IsNetscape4)
					{
						writer.RenderEndTag();
						RenderDetailTagEvent detailEvent = new RenderDetailTagEvent(writer, true);
						OnAfterRenderDetailTag(detailEvent);
					}
					AfterSubreportPageRender(subreportObject, topRender);
				}
				else
				{
					PageRender32 subRender = new PageRender32();
					subRender.Render(subreportObject.SubreportPage, topRender, writer);
				}
			}
		}


		/// <summary>
		/// Subclass of SubreportObjectRender can override this method to get drilldown string for HTML report.
		/// </summary>
		/// <param name="rptObj"></param>
		/// <param name="topRender"></param>
		/// <returns></returns>
		protected virtual string GetDrilldownString(SubreportObjectInstance rptObj, ReportContentRender topRender)
		{
			// Builds the onclick value from the prefix, the value that may be changed by
			// OnBeforeRenderDrilldown, and the suffix. Unlike the on-demand link, the value is not
			// URL-encoded here.
			string drillStr = BuildDrilldownValue(rptObj, topRender);
			BeforeRenderDrilldownEvent ev = new BeforeRenderDrilldownEvent();
			ev.Value = drillStr;
			topRender.OnBeforeRenderDrilldown(ev);
			StringBuilder sb = new StringBuilder();
			sb.Append(topRender.SubreportDrilldownPrefix);
			sb.Append(ev.Value);
			sb.Append(topRender.SubreportDrilldownSuffix);
			return sb.ToString();
		}


		/// <summary>
		/// Subclass of SubreportObjectRender can override this method to do something before rendering a subreport page.
		/// </summary>
		/// <param name="subreportObject"></param>
		/// <param name="topRender"></param>
		protected virtual void BeforeSubreportPageRender(SubreportObjectInstance subreportObject, ReportContentRender topRender)
		{
		}


		/// <summary>
		/// Subclass of SubreportObjectRender can override this method to do something after rendering a subreport page.
		/// </summary>
		/// <param name="subreportObject"></param>
		/// <param name="topRender"></param>
		protected virtual void AfterSubreportPageRender(SubreportObjectInstance subreportObject, ReportContentRender topRender)
		{
		}


		/// <summary>
		/// Subclass of SubreportObjectRender can override this method to build drill down value for subreport object to drill down a subreport.
		/// </summary>
		/// <param name="subreportObject"></param>
		/// <param name="topRender"></param>
		/// <returns></returns>
		protected virtual string BuildDrilldownValue(SubreportObjectInstance subreportObject, ReportContentRender topRender)
		{
			// By default the drilldown value is empty, leaving only the prefix and suffix in the
			// built strings.
			return String.Empty;
		}
		#endregion

	}
	#endregion // SubreportObjectRender

}
