using System;
using System.ComponentModel;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// A report document held for a report source control (or for a report handed to a viewer),
    /// with the settings under which its report sources keep it in the ASP.NET cache. The holder
    /// counts as a user of the report it holds.
    /// </summary>
    public class CachedReport : Component, ICachedReport
    {
        private ReportDocument m_ReportDocument;

        public bool IsCacheable { get; set; }

        public bool ShareDBLogonInfo { get; set; }

        public TimeSpan CacheTimeOut { get; set; } = CachedReportConstants.DEFAULT_TIMEOUT;

        /// <summary>The key its report is cached under (the control sets it per session, page and control).</summary>
        public string UniqueID { get; set; }

        public bool IsDesignMode { get; set; }

        /// <summary>The report held; a new, empty report document until one is set.</summary>
        public ReportDocument ReportDocument
        {
            get
            {
                if (m_ReportDocument == null)
                    ReportDocument = new ReportDocument();
                return m_ReportDocument;
            }
            set
            {
                if (m_ReportDocument != null)
                    m_ReportDocument.DecUseCount();
                m_ReportDocument = value;
                if (value != null)
                    value.IncUseCount();
            }
        }

        /// <summary>The report held is the one its report sources start from.</summary>
        public ReportDocument CreateReport()
        {
            return ReportDocument;
        }

        public string GetCustomizedCacheKey(RequestContext request)
        {
            return UniqueID;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ReportDocument = null;
            base.Dispose(disposing);
        }
    }
}
