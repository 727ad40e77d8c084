/*
 * Navigation event data that passes the URL and cancel flag to BrowserNavigateEventArgs and adds
 * post-back data, which is set at construction and is read-only afterwards.
 */
namespace AlraLios.Windows.Forms
{
    public class BrowserBeforeNavigateEventArgs : BrowserNavigateEventArgs
    {
        private string m_sPostBackData;

        public BrowserBeforeNavigateEventArgs(string url, string postBackData,bool cancel) : base(url,cancel)
        {
            m_sPostBackData = postBackData;
        }

        public string PostBackData
        {
            get
            {
                return m_sPostBackData;
            }
        }
    }
}
