// Stand-in for the report application server's prompt engine: the native component that writes the
// HTML prompting pages for a report's parameter fields and reads their answers back. Its pages are in
// their plainest working form: one text box per parameter field (one discrete value each), a hidden
// value field and a hidden context field named by the render options, and buttons that call the
// options' submit and cancel methods. The submit button first writes the boxes into the value field as
// "p0=..&p1=.." (URI-escaped); the context field holds the prompted fields and the render options, so
// that an answer can be read, and a refused one shown again, without the options.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.StandIn;

namespace AlraLios.ReportAppServer.Prompting
{
    public class PromptEngineClass
    {
        /// <summary>The prompting page for the parameter fields, with their current values in its boxes.</summary>
        public string GetHTMLPrompt(Fields fields, PromptingOption option)
        {
            var o = (PromptingHTMLRenderOption)option.RenderOption;
            var context = new NameValueCollection
            {
                { "FormID", o.FormID }, { "ContextID", o.ContextID }, { "ValueID", o.ValueID }, { "PostbackURL", o.PostbackURL },
                { "SubmitMethod", o.SubmitMethod }, { "CancelMethod", o.CancelMethod }, { "Title", o.Title },
                { "WriteFormTag", o.WriteFormTag.ToString() }, { "WriteSubmit", o.WriteSubmit.ToString() },
                { "WriteCancel", o.WriteCancel.ToString() }, { "HideUnitTitle", o.HideUnitTitle.ToString() },
            };
            foreach (var f in Parameters(fields))
                context.Add("Field", f.ReportName + "\n" + f.Name);
            return Page(Parameters(fields), context, null, null);
        }

        /// <summary>
        /// Reads the answer of a prompting page: the fields with the values given to the prompted ones,
        /// or null and the page again with the engine's message when a value is missing or does not fit
        /// its field's type.
        /// </summary>
        public string ProcessFeedback(Fields fields, PromptingHTMLFeedback feedback, out Fields answered)
        {
            var context = HttpUtility.ParseQueryString(feedback.Context ?? "");
            var values = HttpUtility.ParseQueryString(feedback.values ?? "");
            var prompted = (context.GetValues("Field") ?? new string[0]).Select(k => k.Split('\n'))
                .Select(k => Parameters(fields).FirstOrDefault(f => (f.ReportName ?? "") == k[0] && f.Name == k[1])).ToList();
            var typed = values.AllKeys.Where(k => k != null).ToDictionary(k => k, k => values[k]);
            answered = fields.Clone(true);
            for (int i = 0; i < prompted.Count; i++)
            {
                if (prompted[i] == null) continue;
                string text = values["p" + i] ?? "";
                var target = Parameters(answered).First(f => f.ReportName == prompted[i].ReportName && f.Name == prompted[i].Name);
                var current = new ValuesClass();
                if (text.Length == 0)
                {
                    if (!prompted[i].IsOptionalPrompt)
                    {
                        answered = null;
                        return Page(prompted, context, typed, "The parameter " + prompted[i].Name + " has no current value.");
                    }
                }
                else
                {
                    try
                    {
                        current.Add(new ParameterFieldDiscreteValueClass { Value = Convert.ChangeType(text, ReportEngine.NetType(prompted[i].Type), CultureInfo.InvariantCulture) });
                    }
                    catch (FormatException)
                    {
                        answered = null;
                        return Page(prompted, context, typed, "The value " + text + " does not fit the parameter " + prompted[i].Name + ".");
                    }
                }
                target.CurrentValues = current;
            }
            return null;
        }

        static IEnumerable<ISCRParameterField> Parameters(Fields fields) => fields.Cast<ISCRField>().OfType<ISCRParameterField>();

        /// <summary>The page for the prompted fields; typed holds the boxes' answers to show again, by box.</summary>
        static string Page(IEnumerable<ISCRParameterField> fields, NameValueCollection context, IDictionary<string, string> typed, string message)
        {
            Func<string, string> e = HttpUtility.HtmlAttributeEncode;
            string formID = context["FormID"], valueID = context["ValueID"];
            var h = new StringBuilder();
            bool form = context["WriteFormTag"] == bool.TrueString;
            h.Append(form ? "<form method=\"post\" action=\"" + e(context["PostbackURL"]) + "\"" : "<div").Append(" id=\"").Append(e(formID)).Append("\" class=\"crvPrompt\">");
            string title = context["Title"] ?? "Enter parameter values";
            if (title.Length > 0)
                h.Append("<div class=\"crvPromptTitle\">").Append(HttpUtility.HtmlEncode(title)).Append("</div>");
            if (message != null)
                h.Append("<div class=\"crvPromptMessage\">").Append(HttpUtility.HtmlEncode(message)).Append("</div>");
            int i = 0;
            foreach (var f in fields)
            {
                string box = "p" + i++, value;
                if (f == null) continue;
                if (typed == null || !typed.TryGetValue(box, out value))
                {
                    var current = f.CurrentValues == null || f.CurrentValues.Count == 0 ? null : f.CurrentValues[0] as ISCRParameterFieldDiscreteValue;
                    value = current == null ? "" : Convert.ToString(current.Value, CultureInfo.InvariantCulture);
                }
                h.Append("<div class=\"crvPromptUnit\">");
                if (context["HideUnitTitle"] != bool.TrueString)
                    h.Append("<label>").Append(HttpUtility.HtmlEncode(string.IsNullOrEmpty(f.Description) ? f.Name : f.Description)).Append("</label> ");
                h.Append("<input type=\"text\" class=\"crvPromptValue\" name=\"").Append(box).Append("\" value=\"").Append(e(value)).Append("\" /></div>");
            }
            h.Append("<input type=\"hidden\" id=\"").Append(e(valueID)).Append("\" name=\"").Append(e(valueID)).Append("\" value=\"\" />");
            h.Append("<input type=\"hidden\" id=\"").Append(e(context["ContextID"])).Append("\" name=\"").Append(e(context["ContextID"]))
             .Append("\" value=\"").Append(e(ToQuery(context))).Append("\" />");
            if (context["WriteSubmit"] == bool.TrueString)
                h.Append("<button type=\"button\" onclick=\"").Append(e("var b=document.getElementById('" + formID + "').getElementsByTagName('input'),v=[];"
                    + "for(var i=0;i<b.length;i++)if(b[i].className=='crvPromptValue')v.push(b[i].name+'='+encodeURIComponent(b[i].value));"
                    + "document.getElementById('" + valueID + "').value=v.join('&');" + context["SubmitMethod"] + "return false;")).Append("\">OK</button>");
            if (context["WriteCancel"] == bool.TrueString && !string.IsNullOrEmpty(context["CancelMethod"]))
                h.Append("<button type=\"button\" onclick=\"").Append(e(context["CancelMethod"] + "return false;")).Append("\">Cancel</button>");
            return h.Append(form ? "</form>" : "</div>").ToString();
        }

        static string ToQuery(NameValueCollection c) =>
            string.Join("&", c.AllKeys.Where(k => k != null).SelectMany(k => (c.GetValues(k) ?? new string[0]).Where(v => v != null).Select(v => k + "=" + Uri.EscapeDataString(v))));
    }
}
