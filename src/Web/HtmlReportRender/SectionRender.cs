/*
 * Writes one report section as an absolutely positioned, empty HTML div, then renders each of its
 * visible report objects after that div. Render fires the before-object event on the top renderer,
 * queues the div's id, class, user attributes, twip position and size, and background, and closes
 * the div. It then calls RenderContent and fires the after-object event. OffsetAdjustY is
 * subtracted from the section's vertical page offset for the div and for every child's parent
 * offset and clip bounds, so it must be set before Render.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Web.UI;
	using System.Drawing;

	using AlraLios.Shared;
	using AlraLios.Web;
	using AlraLios.FenraBex.ViewerObjectModel;


	internal class SectionRender
	{
		/// <summary>
		/// Twips taken off the section's Y offset; the default zero leaves positions unchanged.
		/// </summary>
		private int m_lOffsetAdjustY=0;

		public virtual int OffsetAdjustY
		{
			get
			{
				return m_lOffsetAdjustY;
			}
			set
			{
				m_lOffsetAdjustY=value;
			}
		}

		public SectionRender()
		{
		}

        protected virtual void PreRender(SectionInstance section, ReportContentRender topRender)
		{
		}

		virtual public void Render(SectionInstance section, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			this.PreRender(section, topRender);
			BeforeRenderObjectEvent ev = new BeforeRenderObjectEvent();
			ev.Object = section;

			// The same event object goes to writeUserAttribute below, so handlers can add
			// attributes that land on the section div.
			topRender.OnBeforeRenderObject(ev);	// Fire the event here

			SectionOptionsInstance options = section.OptionsInstance;

			string styleSheetName = null;
			if (options != null)
			{
				styleSheetName = options.StyleSheetName;
			}
			bool isStyleSheet = ReportObjectRender.IsValid(styleSheetName);
			bool hasColor = ReportObjectRender.HasColor(section.BackColor);

            if (section.SectionName != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Id, section.SectionName);
			writer.AddStyleAttribute(HtmlOutputSchema.CssPosX, "3");

			if (isStyleSheet)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, styleSheetName);
			}

			ReportObjectRender.writeUserAttribute(ev, writer);

			TwipPoint offsetInPage = section.OffsetInPage;
			// Example: a section at Y=1440 with OffsetAdjustY 720 is written at Y=720.
			offsetInPage.Y -= this.OffsetAdjustY;
			writer.writeActualTwipsPositionSize(section.Size.Width, section.Size.Height, offsetInPage.X, offsetInPage.Y);

            bool hasStyleBackColor = false;
            if (options != null)
            {
                hasStyleBackColor = options.IsOverridden(SectionOptionsProperty.BackColor);
            }
            // The background is written only when a color exists and either no stylesheet class
            // applies or the options override BackColor. Otherwise the stylesheet's background is
            // left in effect.
            if ((!isStyleSheet || hasStyleBackColor) && hasColor)
            {
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(section.BackColor));
				writer.AddStyleAttribute(HtmlOutputSchema.CssBgColor, ColorTranslator.ToHtml(section.BackColor));
			}

			// The div is closed at once; child objects are written after it as siblings,
			// positioned with the same adjusted offsets.
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			writer.RenderEndTag();

			writer.WriteLine();
			
			this.RenderContent(section, topRender, writer);

			AfterRenderObjectEvent eve = new AfterRenderObjectEvent();
			eve.Object = section;

			topRender.OnAfterRenderObject(eve);		// Fire the event here
		}

		virtual protected void RenderContent(SectionInstance section, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			ReportObjectInstances reportObjs = section.ReportObjectInstances;
			int count = reportObjs.Count;

			for (int i = 0; i < count; i++)
			{
				ReportObjectInstance reportObj = reportObjs[i];
				
				reportObj.ForExport = section.ForExport;  // this has to be here for DrillOnGoup since the reportObj resusage the ReportObjectApplication obj
				bool visible = reportObj.Visible;
				// When a format exists, its Visible flag overrides the instance's own.
				if (reportObj.ObjectFormat != null)
					visible = reportObj.ObjectFormat.Visible;

				if (visible)
				{
					ReportObjectRender reportObjRender = ReportContentRender.CreateObjectRender(reportObj, topRender);
					
					TwipPoint offsetInPage = section.OffsetInPage;
					offsetInPage.Y -= this.OffsetAdjustY;
					reportObjRender.ParentOffsetXInTwips = offsetInPage.X;
					reportObjRender.ParentOffsetYInTwips = offsetInPage.Y;
					// Parent offsets include OffsetAdjustY, while SectionOffsetInPage receives the
					// unadjusted offset.
					reportObjRender.SectionOffsetInPage = section.OffsetInPage;
                    reportObjRender.SectionBackColor = section.BackColor;

					// Clip edges are the adjusted section's right and bottom sides: X=200 and
					// width 5000 give a right clip of 5200.
					reportObjRender.RightClipInTwips = offsetInPage.X + section.Size.Width;
					reportObjRender.BottomClipInTwips = offsetInPage.Y + section.Size.Height;

					reportObjRender.Render(reportObj, topRender, writer);
				}
			}
		}
	}
}
