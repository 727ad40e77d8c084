/*
 * Renders field objects as plain text lines for the simplified HTML output. RenderContent passes
 * each entry of TextLines to RenderNthTextLine. That method takes the text from the virtual
 * GetNthTextLine and either sends it as a postback event or writes it HTML-encoded. The encoded
 * text is wrapped in an anchor when GetHyperLinkUrl yields a URL. The numeric subclass changes
 * only GetNthTextLine, adding the field's fixed symbols, prefix and suffix around the first line.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;


	#region Class SimpleFieldObjectRender
	/// <summary>
	/// Summary description for SimpleFieldObjectRender.
	/// </summary>
	internal class SimpleFieldObjectRender : ReportObjectRender
	{
		protected virtual string GetNthTextLine(FieldObjectInstance fieldObject, int nLineN)
		{			
			return (string)fieldObject.TextLines[nLineN];
		}


		// Constructor
		public SimpleFieldObjectRender() {}


		protected   override void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender,
			CrystalHtmlTextWriter writer) 
		{

			if(!(reportObject is FieldObjectInstance))
				throw new System.ArgumentException(AlraLios.Shared.SharedSys.GetString("ID_InvalidReportObject"));

			FieldObjectInstance fieldObject = (FieldObjectInstance)reportObject;

			int textLineNs = fieldObject.TextLines.Count;
			// A field with no text lines still writes a single space, and it skips both detail tag
			// events.
			if(textLineNs == 0)
			{
				writer.Write(" ");
				return;
			}
			RenderDetailTagEvent beginDetailTagEv = new RenderDetailTagEvent(writer, true);
			OnBeforeRenderDetailTag(beginDetailTagEv);

			for(int nLineN = 0; nLineN < textLineNs; nLineN++)
			{	
				RenderNthTextLine(fieldObject, nLineN, topRender, writer);
			}			

			RenderDetailTagEvent endDetailTagEv = new RenderDetailTagEvent(writer, true);
			OnAfterRenderDetailTag(endDetailTagEv);
		}

		protected virtual void RenderNthTextLine(FieldObjectInstance fieldObject, 
			int nLineN, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			//hyperlink
			string hyperlink = GetHyperLinkUrl(topRender, fieldObject);

			//if PostBack
			if(IsPostBackLink(hyperlink) &&
				topRender.PageAdapter != null && topRender.PostBackWriter != null)
			{
				// When the URL is a postback link and both the page adapter and the postback
				// writer exist, the line goes out through RenderPostBackEvent on PostBackWriter,
				// and nothing is written to writer for it.
				topRender.PageAdapter.RenderPostBackEvent(topRender.PostBackWriter, 
					topRender.PostBackControlID, hyperlink,
					System.String.Empty,
					GetNthTextLine(fieldObject, nLineN));
				return;
			}

			//render Link
			if(hyperlink != null && hyperlink.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Href, hyperlink);
				writer.RenderBeginTag(HtmlTextWriterTag.A);
			}

			//write text
			string s = GetNthTextLine(fieldObject, nLineN);
			// Encoding runs before spaces become &nbsp;, so the entity's ampersand is not encoded
			// a second time; the entity keeps runs of spaces from collapsing.
			s = HttpUtility.HtmlEncode(s);
			s = s.Replace(" ", "&nbsp;");
			writer.WriteText(s);

			//Close Hyperlink		
			if(hyperlink != null && hyperlink.Length > 0) 
			{
				writer.RenderEndTag();
			}

		}

		protected override string GetHyperLinkUrl(ReportContentRender topRender, 
			ReportObjectInstance reportObj)
		{
			string URL = null;
			
			// An explicit hyperlink takes precedence over drilldown. A drilldown URL is built only
			// when drilldown is enabled, the object can drill down, it lies outside a Detail
			// section, and its data context is valid and is not the current one. Otherwise null is
			// returned and no anchor is written.
			if (HasHyperLink(reportObj))
			{
				URL = base.GetHyperLinkUrl(topRender, reportObj);
			}
			//not doing this on detail sections
			else if (topRender.EnableDrilldown && reportObj.canDrillDown() &&
				reportObj.SectionKind != AreaSectionKind.Detail && IsValid(reportObj.DataContext) &&
				!isCurrentDataContext(reportObj, topRender))

			{
				string drilldownValue = BuildDrilldownValue(reportObj);

				BeforeRenderDrilldownEvent brd = new BeforeRenderDrilldownEvent();
				brd.Value = drilldownValue;
				// Handlers of OnBeforeRenderDrilldown may replace brd.Value, so the URL is
				// DrilldownPrefix, then the possibly changed value, then DrilldownSuffix.
				topRender.OnBeforeRenderDrilldown(brd);
				System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
				strBuilder.Append(topRender.DrilldownPrefix);
				strBuilder.Append(brd.Value);
				strBuilder.Append(topRender.DrilldownSuffix);
				URL = strBuilder.ToString();
			}
			return URL;
		}
	}//End of Class SimpleFieldObjectRender
	#endregion //Class SimpleFieldObjectRender 




	#region Class SimpleNumericFieldObjectRender
	/// <summary>
	/// Summary description for SimpleNumericFieldObjectRender.
	/// </summary>
	internal class SimpleNumericFieldObjectRender : SimpleFieldObjectRender
	{
		// Constructor
		public SimpleNumericFieldObjectRender() { }

		protected override string GetNthTextLine(FieldObjectInstance fieldObject, int nLineN) 
		{

			if(!(fieldObject is NumericFieldObjectInstance))
				throw new System.ArgumentException(AlraLios.Shared.SharedSys.GetString("ID_InvalidReportObject"));

			NumericFieldObjectInstance fiedObject = (NumericFieldObjectInstance)fieldObject;

			StringBuilder sBuilder = new StringBuilder();

			if(nLineN == 0) 
			{
				sBuilder.Append(fiedObject.FixedLeft);
				sBuilder.Append(fiedObject.Prefix);
			}
			sBuilder.Append(fiedObject.TextLines[nLineN]);
			if(nLineN == 0) 
			{
				sBuilder.Append(fiedObject.Suffix);
				sBuilder.Append(fiedObject.FixedRight);
			}
			string textLine = sBuilder.ToString();
			return textLine;

		}

	}//End of Class SimpleNumericFieldObjectRender
	#endregion //Class SimpleNumericFieldObjectRender 

}//End of namespace
