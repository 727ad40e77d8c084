/*
 * Renders a report line as one empty, absolutely positioned div. The div's long side is the line's
 * length and its short side is the line's thickness. Render raises the before-render event, calls
 * the PreRender hook, shifts the line by the parent offsets and drops it if its top-left lies at
 * or past a clip edge. It then trims the far end to the clip, picks a horizontal or vertical
 * layout and writes the div. The after-render event is raised once the div is written.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Drawing;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.Web;
	using AlraLios.FenraBex.ViewerObjectModel;
	using System.Web;

	internal class LineObjectRender : ReportObjectRender
	{
		public LineObjectRender()
		{
			// Default stacking level; Render writes it as a z-index unless it equals 25.
			Z_Index = 15;
		}

		/// <summary>
		/// Empty hook that Render calls after the before-render event and before any attribute is
		/// queued; subclasses can override it.
		/// </summary>
		public virtual void PreRender(LineObjectInstance lineObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{

		}

		protected override bool isTransparentBgNeeded(AlraLios.FenraBex.ViewerObjectModel.Adornment adornment)
		{
			// lines and boxes don't use aways background image.
			return false;
		}


		public virtual void Render(LineObjectInstance lineObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{		
			BeforeRenderObjectEvent beforeRenderObjectEvent = new BeforeRenderObjectEvent();
			beforeRenderObjectEvent.Object = lineObject;
			topRender.OnBeforeRenderObject(beforeRenderObjectEvent);

			PreRender(lineObject, topRender, writer);

			bool vertical = false;			

			string styleSheetName = lineObject.StyleSheetName;
			bool validStyleSheet = ReportObjectRender.IsValid(styleSheetName);		
			int width = lineObject.LineWidth;

			// Corners are in twips relative to the parent, so both are moved by the parent offset
			// before the clip tests.
			Point topLeft		= new Point(lineObject.TopLeft.X	+ ParentOffsetXInTwips,	lineObject.TopLeft.Y	+ ParentOffsetYInTwips);
			Point bottomRight	= new Point(lineObject.BottomRight.X+ ParentOffsetXInTwips,	lineObject.BottomRight.Y+ ParentOffsetYInTwips);

			if(topLeft.X	>= RightClipInTwips || 
			   topLeft.Y	>= BottomClipInTwips ) return;
	
			//we get both x/y for both modes, but really only need  one.
			int lineInTwipsX = Math.Abs(bottomRight.X-topLeft.X);
			int lineInTwipsY = Math.Abs(bottomRight.Y-topLeft.Y);


			// The longer extent sets the orientation, and a tie counts as vertical. Example:
			// corners (100,200) and (1500,260) give an X extent of 1400 and a Y extent of 60, so
			// the line is horizontal. With a LineWidth of 0 its thickness becomes 60, and with a
			// RightClipInTwips of 1000 its length becomes 900.
			if(lineInTwipsX>lineInTwipsY)
			{
				if (bottomRight.X > RightClipInTwips)
					bottomRight.X = RightClipInTwips;
				lineInTwipsX = bottomRight.X-topLeft.X;
				if (width == 0)
					width = lineInTwipsY;
			}
			else
			{
				if (bottomRight.Y > BottomClipInTwips)
					bottomRight.Y = BottomClipInTwips;
				lineInTwipsY = bottomRight.Y-topLeft.Y;
				vertical=true;
				if (width == 0)
					width = lineInTwipsX;
			}

			// A thickness that is still zero or negative, such as a zero-size line with no
			// LineWidth, falls back to 5.
			if( !(width >0) )
				width = 5;

			writer.AddAttribute(HtmlTextWriterAttribute.Id, lineObject.ObjectName);

			// If the line or box is on top of other controls reaction on mouse event will be lost
			// unless it is rendered lastly... 
			if (Z_Index != 25)
			{				
				writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, Z_Index.ToString());
			}
			ReportObjectRender.writeUserAttribute(beforeRenderObjectEvent, writer);

			writer.writeTwipsPosition(topLeft.Y,topLeft.X);

			// A valid style sheet class replaces colour, border style and thickness, but the
			// length below is written in both cases.
			if(validStyleSheet)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, styleSheetName);
			}
			else
			{
				// set border style and color
				if(!lineObject.LineColor.Equals(Color.Transparent))
					writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor,ColorTranslator.ToHtml(lineObject.LineColor));
				
				addBorderStyleAttribute(lineObject.LineStyle, HtmlTextWriterStyle.BorderStyle, false, writer);

				// The border is zeroed, so the thickness comes from the div's width for a vertical
				// line or its height for a horizontal one.
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth,"0px");
				if(vertical)
				{
					writer.writeStyleInPixels(CrystalHtmlTextWriter.CrystalStyleKey.Width,width);
				}
				else
				{
					writer.writeStyleInPixels(CrystalHtmlTextWriter.CrystalStyleKey.Height,width);
				}
			}

			if(vertical)
			{
				writer.writeStyleInPixels(HtmlTextWriterStyle.Height,lineInTwipsY);
			}
			else
			{
				writer.writeStyleInPixels(HtmlTextWriterStyle.Width,lineInTwipsX);
			}

			// Every attribute and style queued above attaches to this empty div.
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderEndTag();
			writer.WriteLine();

			AfterRenderObjectEvent afterRenderObjectEvent = new AfterRenderObjectEvent();
			afterRenderObjectEvent.Object = lineObject;
			topRender.OnAfterRenderObject(afterRenderObjectEvent);

		}


	}
}
