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
            Style = content.Style;
            Script = content.Script;
            Body = content.Body;
        }

        public string Style { get; set; }
        public string Script { get; set; }
        public string Body { get; set; }
    }

    /// <summary>
    /// How report pages are laid on printer paper.
    /// </summary>
    public class PrintLayoutSettings
    {
        public enum PrintScaling
        {
            DoNotScale = 0,
            Scale = 1,
            ScaleToFit = 2,
            PageFramework = 3,
        }

        public PrintScaling Scaling { get; set; } = PrintScaling.DoNotScale;
        public bool Centered { get; set; }
        public bool FitHorizontalPages { get; set; }
    }
}
