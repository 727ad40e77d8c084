using System;

namespace AlraLios.Web
{
    /// <summary>
    /// A report page or group tree rendered to HTML by a report agent: the script and the style
    /// the page needs, and the body that shows it.
    /// </summary>
    public class HtmlContent
    {
        private string m_Script = String.Empty;
        private string m_Style = String.Empty;
        private string m_Body = String.Empty;

        public HtmlContent()
        {
        }

        public HtmlContent(HtmlContent content)
        {
            if (content == null)
                return;
            m_Script = content.m_Script;
            m_Style = content.m_Style;
            m_Body = content.m_Body;
        }

        public string Script
        {
            get { return m_Script; }
            set { m_Script = value; }
        }

        public string Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        public string Body
        {
            get { return m_Body; }
            set { m_Body = value; }
        }
    }
}
