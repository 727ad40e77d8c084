using System;

namespace AlraLios.Shared
{
    /// <summary>
    /// Rendered report content in its three parts: the style sheet, the script and the body.
    /// </summary>
    [Serializable]
    public class HtmlContent
    {
        public HtmlContent()
        {
        }

        public HtmlContent(HtmlContent content)
        {
            if (content == null)
                return;
            Style = content.Style;
            Script = content.Script;
            Body = content.Body;
        }

        public string Style { get; set; } = string.Empty;
        public string Script { get; set; } = string.Empty;
        public string Body { get; set; } = string.Empty;
    }
}
