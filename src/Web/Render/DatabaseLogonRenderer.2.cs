/*
 * Turns a database logon prompt into JSON in one of two forms. When the logon is shown in the
 * advance dialog, GetJSONObject calls GetHTML and returns the markup under "html". Otherwise it
 * returns a prompt-page script component sized to the viewer container, with the report processing
 * UI as its child. GetHTML wraps the form drawn by the HtmlReportRender logon renderer in a div
 * whose id comes from GetContentID. The script's contentId uses that same id, so the client page
 * and the form point at one element.
 */
using System;
using System.Text;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;
using AlraLios.Web.HtmlReportRender;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for DatabaseLogonRenderer.
	/// </summary>
	internal class DatabaseLogonRenderer : IPromptComponentRenderer, IComponentRenderer
	{
		/// <summary>
		/// Returns null both for a component of another type and for a logon with no viewer
		/// container, so callers must handle a null result.
		/// </summary>
		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is DatabaseLogon))
			{
				return null;
			}
			DatabaseLogon dbLogon = (DatabaseLogon) component;
			if (dbLogon.ViewerContainer == null)
			{
				return null;
			}
			ViewerContainer viewerContainer = dbLogon.ViewerContainer;
			JsonObject json = null;
			// The advance-dialog branch sends finished markup. The other branch sends only the
			// page script, which refers to the div that GetHTML builds.
			if (dbLogon.IsDisplayedInAdvanceDialog)
			{
				String html = GetHTML(dbLogon);
				json = new JsonObject();
				json.Set("html", html);
			}
			else
			{
				String uniqueID = viewerContainer.UniqueUIID;
				String logonFormName = GetContentID(dbLogon);
				ScriptComponent scriptPromptComp = new ScriptComponent("bobj.crv.newPromptPage");
				scriptPromptComp.AddArgument("contentId", logonFormName);
				scriptPromptComp.AddArgument("id", uniqueID);
				scriptPromptComp.AddArgument("layoutType", viewerContainer.ViewerLayoutType);
				scriptPromptComp.AddArgument("width", viewerContainer.Width.ToString());
				scriptPromptComp.AddArgument("height", viewerContainer.Height.ToString());
				scriptPromptComp.AddChild(ViewerGlobal.GetReportProcessingUI());
				json = scriptPromptComp.toJSON();
			}
			return json;
		}

		/// <summary>
		/// Builds the form's element id by adding a fixed suffix to the container's unique UI id,
		/// so an id of "v1" gives "v1cridlogonpage". A null component gives an empty string, but a
		/// component without a container is not checked here.
		/// </summary>
		private String GetContentID(DatabaseLogon component)
		{
			if (component == null)
				return string.Empty;
			return component.ViewerContainer.UniqueUIID + "cridlogonpage";
		}

		/// <summary>
		/// Expects the logon to have a viewer container, because UniqueUIID is read from it without
		/// a null check.
		/// </summary>
		public String GetHTML(IPromptComponent component)
		{
			if (! (component is DatabaseLogon))
			{
				return null;
			}
			DatabaseLogon dbLogon = (DatabaseLogon) component;
			ViewerContainer viewerContainer = dbLogon.ViewerContainer;
			String uniqueID = viewerContainer.UniqueUIID;
			String contentID = GetContentID(dbLogon);
			StringBuilder sb = new StringBuilder();
			sb.Append("<div id=\"");
			sb.Append(contentID);
			sb.Append("\" name=\"");
			sb.Append(contentID);		
			sb.Append("\">");		

			// A null or empty logon list gives the div with only the localized ID_NoLogOnInfos
			// text inside.
			if (dbLogon.LogOnInfos == null || dbLogon.LogOnInfos.Count == 0)
			{
				sb.Append(ViewerSys.GetString("ID_NoLogOnInfos"));
			}
			else
			{
				// A new renderer from the HtmlReportRender namespace, which has the same class
				// name, draws the form. The logon's button, label and style settings are copied
				// onto it, along with the container's integrated-security and DPI settings.
				AlraLios.Web.HtmlReportRender.DatabaseLogonRenderer dbLogonRenderer = new AlraLios.Web.HtmlReportRender.DatabaseLogonRenderer();
				dbLogonRenderer.SubmitButtonVisible = dbLogon.SubmitButtonVisible;
				dbLogonRenderer.SubmitButtonText = dbLogon.SubmitButtonText;
				dbLogonRenderer.SubmitButtonType =  dbLogon.SubmitButtonType;
				dbLogonRenderer.SubmitButtonImageURL = dbLogon.SubmitButtonImageURL;
				dbLogonRenderer.SubmitButtonAlignment = dbLogon.SubmitButtonAlignment;
				dbLogonRenderer.ServerNameLabelText = dbLogon.ServerNameLabelText;
				dbLogonRenderer.DatabaseNameLabelText = dbLogon.DatabaseNameLabelText;
				dbLogonRenderer.DisplayIntegratedSecurityCheckBox = viewerContainer.DisplayIntegratedSecurityCheckBox;
				dbLogonRenderer.UserNameLabelText = dbLogon.UserNameLabelText;
				dbLogonRenderer.PasswordLabelText = dbLogon.PasswordLabelText;
				dbLogonRenderer.LabelAlignment = dbLogon.LabelAlignment;
				dbLogonRenderer.ShowHeader = dbLogon.ShowHeader;
				dbLogonRenderer.InlineStyle = dbLogon.InlineStyle;
				dbLogonRenderer.InputInlineStyle = dbLogon.InputInlineStyle;
				dbLogonRenderer.LabelInlineStyle = dbLogon.LabelInlineStyle;
				((ReportRenderBase) dbLogonRenderer).RenderingDPI = viewerContainer.RenderingDPI;
				dbLogonRenderer.UniqueID = uniqueID;
				dbLogonRenderer.ResourcePrefix = ViewerGlobal.AssembleResourceUrl("/");
				// On submit the form publishes a 'crprompt_logon' event with the viewer id and
				// content id as quoted strings. For a viewer id "v1" the callback is
				// bobj.event.publish('crprompt_logon','v1','v1cridlogonpage');.
				dbLogonRenderer.FormSubmitCallBack = string.Format("bobj.event.publish({0},{1},{2});", "'crprompt_logon'", "'" + uniqueID + "'", "'" + contentID + "'");
				sb.Append(((ReportRenderBase) dbLogonRenderer).Render(dbLogon.LogOnInfos));
			}
			sb.Append("</div>");	
			return sb.ToString();
		}
	}
}
