using System;
using System.Text;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;
using AlraLios.Web.HtmlReportRender;

namespace AlraLios.Web.Render
{
    /// <summary>
    /// Renders the parameter prompt page. It is either a tab page description or, inside the
    /// advanced dialog, HTML or resolved fields.
    /// </summary>
    class ParamComponentRenderer : IPromptComponentRenderer
    {

        /// <summary>
        /// Returns the JSON object for beginning the rending of the component.
        /// </summary>
        /// <returns></returns>
        public JsonObject GetJSONObject(Components.IComponent component)
        {
            // Other component types, including null, yield null here rather than an exception.
            if (!(component is ParamComponent)) return null;

            ParamComponent paramComponent = (ParamComponent)component;
            if (paramComponent.ViewerContainer == null) return null;

            ViewerContainer container = paramComponent.ViewerContainer;
            JsonObject retVal = new JsonObject();

            // See if we are rendering normally or in advanced dialog...
            if (paramComponent.IsDisplayedInAdvanceDialog)
            {
                // Get the html for this page
                object rendering = paramComponent.GetPromptingResult();

                // Is it the HTML?
                if (rendering is String)
                {
                    // GetHTML asks the component for its prompting result again instead of reusing
                    // the one above.
                    string html = GetHTML(paramComponent);
                    retVal.Set("html", html);
                }
                else if (rendering is ParameterFields)
                {
                    // A ParameterFields result is sent as JSON under "resolvedFields". Any other
                    // result, including null, leaves retVal as an empty object.
                    ParameterFields pFields = (ParameterFields)rendering;
                    retVal.Set("resolvedFields", ParametersHelper.FieldsToJson(pFields));
                }
            }
            else
            {
                // Render it normally (the viewer js code knows how to attach it
                // into a tab if the AJAX tabs param control is used

                string viewerID = container.UniqueUIID;
                // The content id must equal the div id written by GetHTML, e.g. viewer id "v1"
                // gives "v1cridpromptpage".
                string contentID = GetContentID(paramComponent);

                // Now set up the TabPage arguments
                ScriptComponent tabPageComp = new ScriptComponent("bobj.crv.newPromptPage");
                tabPageComp.AddArgument("contentId", contentID);
                tabPageComp.AddArgument("id", viewerID);
                tabPageComp.AddArgument("layoutType", container.ViewerLayoutType);
                tabPageComp.AddArgument("width", container.Width.ToString());
                tabPageComp.AddArgument("height", container.Height.ToString());

                // The shared report processing UI is attached as a child of the page.
                tabPageComp.AddChild(ViewerGlobal.GetReportProcessingUI());

                retVal = tabPageComp.toJSON();

            }

            return retVal;
        }

        private string GetContentID(ParamComponent component)
        {
            // A null component yields an empty id.
            if (component == null) return string.Empty;
            return component.ViewerContainer.UniqueUIID + "cridpromptpage";
        }

        public string GetHTML(IPromptComponent component)
        {
            if (!(component is ParamComponent)) return null;

            ParamComponent paramComponent = (ParamComponent)component;
            object rendering = paramComponent.GetPromptingResult();

            // Make sure it is html
            if (rendering == null || !(rendering is String)) return null;

            // Get the content id and the viewer Id so the html can address them
            string contentID = GetContentID(paramComponent);

            // Now, since the templateComponent wrapped us in a div, we should be abe to just return
            // the rendering wrapped in a div
            StringBuilder sBuilder = new StringBuilder();
            sBuilder.Append("<div id=\"");
            sBuilder.Append(contentID);
            sBuilder.Append("\" name=\"");
            sBuilder.Append(contentID);
            sBuilder.Append("\">");
            // The prompting result is appended as is, so it must already be HTML. The div only
            // adds the id and name the content id refers to.
            sBuilder.Append((string)rendering);
            sBuilder.Append("</div>");

            return sBuilder.ToString();
        }

    }
}
