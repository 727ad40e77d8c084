/*
 * Renders a parameter prompt either as content for the advance dialog or as a client-side prompt
 * page. In the advance dialog the prompting result decides the output: a string is treated as
 * markup and wrapped in a div by GetHTML, while a ParameterFields object is converted to JSON
 * under "resolvedFields". Outside the dialog the method returns a prompt-page script whose
 * contentId matches the div id from GetContentID.
 */
using System;
using System.Text;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ParamComponentRenderer.
	/// </summary>
	internal class ParamComponentRenderer : IPromptComponentRenderer, IComponentRenderer
	{
		/// <summary>
		/// Returns null for a component of another type or one with no viewer container.
		/// </summary>
		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is ParamComponent))
			{
				return null;
			}
			ParamComponent paramComp = (ParamComponent) component;
			if (paramComp.ViewerContainer == null)
			{
				return null;
			}
			
			ViewerContainer viewerContainer = paramComp.ViewerContainer;
			JsonObject json = new JsonObject();
			// If the prompting result is neither a string nor ParameterFields, this branch returns
			// an empty JsonObject rather than null.
			if (paramComp.IsDisplayedInAdvanceDialog)
			{
				object promptingResult = paramComp.GetPromptingResult();
				if (promptingResult is String)
				{
					// GetHTML calls GetPromptingResult again, so on the string path the result is
					// fetched twice.
					json.Set("html", GetHTML(paramComp));
				}
				else if (promptingResult is ParameterFields)
				{
					ParameterFields parameters = (ParameterFields) promptingResult;
					json.Set("resolvedFields", ParametersHelper.FieldsToJson(parameters));
				}
			}
			else
			{
				String uniqueID = viewerContainer.UniqueUIID;
				String paramFormName = GetContentID(paramComp);
				ScriptComponent scriptPromptComp = new ScriptComponent("bobj.crv.newPromptPage");
				scriptPromptComp.AddArgument("contentId", paramFormName);
				scriptPromptComp.AddArgument("id", uniqueID);
				scriptPromptComp.AddArgument("layoutType", viewerContainer.ViewerLayoutType);
				scriptPromptComp.AddArgument("width", viewerContainer.Width.ToString());
				scriptPromptComp.AddArgument("height", viewerContainer.Height.ToString());
				scriptPromptComp.AddChild(ViewerGlobal.GetReportProcessingUI());
				json = scriptPromptComp.toJSON();
			}
			return json;
		}

		private String GetContentID(ParamComponent component)
		{
			if (component == null)
				return string.Empty;
			// The suffix differs from the one in the logon renderer, so a logon page and a prompt
			// page in one container get different ids, such as "v1cridpromptpage".
			return component.ViewerContainer.UniqueUIID + "cridpromptpage";
		}

		public String GetHTML(IPromptComponent component)
		{
			if (! (component is ParamComponent))
			{
				return null;
			}
			ParamComponent paramComp = (ParamComponent) component;
			object promptingResult = paramComp.GetPromptingResult();
			// Returns null when the prompting result is missing or is not a string. Otherwise the
			// string goes into the div as-is, as ready markup.
			if (promptingResult == null || !(promptingResult is String))
			{
				return null;
			}
			String contentID = GetContentID(paramComp);
			StringBuilder sb = new StringBuilder();
			sb.Append("<div id=\"");
			sb.Append(contentID);
			sb.Append("\" name=\"");
			sb.Append(contentID);		
			sb.Append("\">");		
			sb.Append((String) promptingResult);
			sb.Append("</div>");	
			return sb.ToString();
		}
	}
}
