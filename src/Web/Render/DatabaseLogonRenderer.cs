/*
 * Builds the client-side description of a database logon prompt for the viewer. GetJSONObject
 * picks one of two outputs: inside the advanced dialog it returns a JSON object whose "html" field
 * is the markup from GetHTML, and otherwise it returns a "bobj.crv.newPromptPage" script component
 * that the client fills in. Both outputs name the same content element through GetContentID, so
 * the page created on the client and the div written by GetHTML share one id. GetHTML copies the
 * component's and the container's settings onto the HTML logon renderer and wraps its output in
 * that div.
 */
using System;
using System.Text;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;
using AlraLios.Web.HtmlReportRender;

namespace AlraLios.Web.Render
{
    /// <summary>
    /// Prompt renderer for DatabaseLogon components only; any other component yields null from both
    /// public methods.
    /// </summary>
    class DatabaseLogonRenderer : IPromptComponentRenderer
    {
        /// <summary>
        /// Returns the JSON object for beginning the rending of the component.
        /// </summary>
        /// <returns></returns>
        public JsonObject GetJSONObject(Components.IComponent component)
        {
            // Returns null instead of throwing, so callers must treat null as "nothing to render".
            if (!(component is DatabaseLogon)) return null;

            DatabaseLogon databaseLogon = (DatabaseLogon)component;
            // Both branches read the container's id, so without a container there is nothing to
            // address and null is returned.
            if (databaseLogon.ViewerContainer == null) return null;

            ViewerContainer container = databaseLogon.ViewerContainer;
            JsonObject retVal = null;

            // See if we are rendering normally or in advanced dialog...
            if (databaseLogon.IsDisplayedInAdvanceDialog)
            {
                // Get the html for this page
                String html = GetHTML(databaseLogon);
                // In the dialog case the whole logon form travels as markup under the single key
                // "html".
                retVal = new JsonObject();
                retVal.Set("html", html);
            }
            else
            {
                // Render it normally (the viewer js code knows how to attach it
                // into a tab if the AJAX tabs param control is used

                string viewerID = container.UniqueUIID;
                // This id must equal the div id written by GetHTML, because both are built by the
                // same GetContentID call.
                string contentID = GetContentID(databaseLogon);

                // Now set up the TabPage arguments
                ScriptComponent tabPageComp = new ScriptComponent("bobj.crv.newPromptPage");
                tabPageComp.AddArgument("contentId", contentID);
                tabPageComp.AddArgument("id", viewerID);
                tabPageComp.AddArgument("layoutType", container.ViewerLayoutType);
                tabPageComp.AddArgument("width", container.Width.ToString());
                tabPageComp.AddArgument("height", container.Height.ToString());

                // The processing indicator from ViewerGlobal is attached as a child of the prompt
                // page.
                tabPageComp.AddChild(ViewerGlobal.GetReportProcessingUI());

                retVal = tabPageComp.toJSON();
            }

            return retVal;
        }

        /// <summary>
        /// Derives the content element id from the viewer's UI id, so several viewers on one page
        /// get distinct ids.
        /// </summary>
        private string GetContentID(DatabaseLogon component)
        {
            // Id appended onto the name of the content, used for referencing
            const String CONTENT_ID_SUFFIX = "cridlogonpage";
            // A null component gives an empty id rather than an exception.
            if (component == null) return string.Empty;
            // For example, a UniqueUIID of "v1" yields "v1cridlogonpage".
            return component.ViewerContainer.UniqueUIID + CONTENT_ID_SUFFIX;
        }

        public string GetHTML(IPromptComponent component)
        {
            if (!(component is DatabaseLogon)) return null;

            DatabaseLogon databaseLogon = (DatabaseLogon)component;
            ViewerContainer container = databaseLogon.ViewerContainer;

            string viewerID = container.UniqueUIID;
            string contentID = GetContentID(databaseLogon);

            // Now, since the templateComponent wrapped us in a div, we should be abe to just return
            // the rendering wrapped in a div
            StringBuilder sBuilder = new StringBuilder();
            // The id and name attributes both carry contentID, and this is the element that the
            // client prompt page and the submit callback refer to.
            sBuilder.Append("<div id=\"");
            sBuilder.Append(contentID);
            sBuilder.Append("\" name=\"");
            sBuilder.Append(contentID);
            sBuilder.Append("\">");

            // With no logon entries (null or empty), a localized message replaces the form, and
            // the div is still closed below.
            if (databaseLogon.LogOnInfos == null || databaseLogon.LogOnInfos.Count == 0)
            {
                sBuilder.Append(ViewerSys.GetString("ID_NoLogOnInfos"));
            }
            else
            {
                // The error text is HTML-encoded before it goes inside the crvLogonError div, so
                // it is shown as text and not parsed as markup.
                if (databaseLogon.ErrorMessage != null)
                    sBuilder.Append("<div class=\"crvLogonError\">").Append(System.Web.HttpUtility.HtmlEncode(databaseLogon.ErrorMessage)).Append("</div>");
                // Create a class used to render database logons.
                HtmlReportRender.DatabaseLogonRenderer logonRenderer = new HtmlReportRender.DatabaseLogonRenderer();

                //Set Database Logon's Renderer properties
                logonRenderer.SubmitButtonVisible = databaseLogon.SubmitButtonVisible;
                logonRenderer.SubmitButtonText = databaseLogon.SubmitButtonText;
                logonRenderer.SubmitButtonType = databaseLogon.SubmitButtonType;
                logonRenderer.SubmitButtonImageURL = databaseLogon.SubmitButtonImageURL;
                logonRenderer.SubmitButtonAlignment = databaseLogon.SubmitButtonAlignment;
                logonRenderer.ServerNameLabelText = databaseLogon.ServerNameLabelText;
                logonRenderer.DatabaseNameLabelText = databaseLogon.DatabaseNameLabelText;
                // Unlike the neighboring settings, this flag comes from the container and not from
                // the logon component.
                logonRenderer.DisplayIntegratedSecurityCheckBox = container.DisplayIntegratedSecurityCheckBox;
                logonRenderer.UserNameLabelText = databaseLogon.UserNameLabelText;
                logonRenderer.PasswordLabelText = databaseLogon.PasswordLabelText;
                logonRenderer.LabelAlignment = databaseLogon.LabelAlignment;
                logonRenderer.ShowHeader = databaseLogon.ShowHeader;
                logonRenderer.InlineStyle = databaseLogon.InlineStyle;
                logonRenderer.InputInlineStyle = databaseLogon.InputInlineStyle;
                logonRenderer.LabelInlineStyle = databaseLogon.LabelInlineStyle;

                // RenderingDPI also comes from the container; UniqueID gets the viewer's UI id.
                logonRenderer.RenderingDPI = container.RenderingDPI;
                logonRenderer.UniqueID = viewerID;
                logonRenderer.ResourcePrefix = ViewerGlobal.AssembleResourceUrl("/");
                // Each argument is wrapped in single quotes so the result is a valid script call;
                // with viewerID "v1" it becomes
                // bobj.event.publish('crprompt_logon','v1','v1cridlogonpage');
                logonRenderer.FormSubmitCallBack = string.Format("bobj.event.publish({0},{1},{2});",
                                                                 "'crprompt_logon'",
                                                                 "'" + viewerID + "'", "'" + contentID + "'");

                // The HTML renderer produces the form for all entries of LogOnInfos in one call.
                sBuilder.Append(logonRenderer.Render(databaseLogon.LogOnInfos));
            }

            // This closes the content div in both branches.
            sBuilder.Append("</div>");

            return sBuilder.ToString();
        }

    }



}
