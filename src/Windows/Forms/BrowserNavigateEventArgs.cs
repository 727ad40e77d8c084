namespace AlraLios.Windows.Forms
{
    /// <summary>
    /// Navigation arguments: the address and whether the navigation is cancelled.
    /// </summary>
    public class BrowserNavigateEventArgs : ViewerEventArgs
    {
        private string m_sUrl;
        private bool m_bCancel;

        public BrowserNavigateEventArgs(string url, bool cancel)
        {
            m_sUrl = url;
            m_bCancel = cancel;
        }

        public string Url
        {
            get { return m_sUrl; }
        }

        public bool Cancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }
    }
}
