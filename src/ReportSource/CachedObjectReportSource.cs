using System;
using System.Web;
using System.Web.Caching;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// The in-process report source of a cached report (a generated "Cached" report class, or the
    /// report a report source control or a viewer holds): the report comes from the ASP.NET cache
    /// under the cached report's key when it is cacheable, else it is created; the source uses it
    /// until it is disposed.
    /// </summary>
    public class CachedObjectReportSource : NonHTTPCachedReportSource
    {
        private readonly ICachedReport m_CachedReport;
        private readonly bool m_IsForDesignMode;
        private ReportDocument m_Report;

        public CachedObjectReportSource(ICachedReport cachedReport, bool isForDesignMode, bool isWebService)
        {
            m_CachedReport = cachedReport;
            m_IsForDesignMode = isForDesignMode;
        }

        private bool UsesCache
        {
            get { return m_CachedReport.IsCacheable && !m_IsForDesignMode; }
        }

        private string CacheKey(RequestContext request)
        {
            return m_CachedReport.GetCustomizedCacheKey(request) ?? CacheKeyConstants.KEY_CR_PREFIX + m_CachedReport.GetType().FullName;
        }

        /// <summary>
        /// The cached report, or a new one from the cached report when none is cached or
        /// createNew is set. The caller becomes a user of it and ends with DecUseCount.
        /// </summary>
        internal ReportDocument InternalGetReport(RequestContext request, bool createNew)
        {
            ReportDocument report = null;
            if (!createNew && UsesCache)
                report = HttpRuntime.Cache[CacheKey(request)] as ReportDocument;
            if (report == null)
                report = m_CachedReport.CreateReport();
            report.IncUseCount();
            return report;
        }

        /// <summary>Keeps the report in the ASP.NET cache for the cached report's time-out after its last use.</summary>
        internal void InternalStoreReportInCache(RequestContext request, ReportDocument report)
        {
            if (!UsesCache)
                return;
            report.IncUseCount();
            HttpRuntime.Cache.Insert(CacheKey(request), report, null, Cache.NoAbsoluteExpiration, m_CachedReport.CacheTimeOut,
                CacheItemPriority.Default, OnRemovedFromCache);
        }

        private static void OnRemovedFromCache(string key, object value, CacheItemRemovedReason reason)
        {
            ((ReportDocument)value).DecUseCount();
        }

        /// <summary>The report this source uses, fetched on the first request.</summary>
        protected override ReportDocument Report
        {
            get
            {
                if (m_Report == null)
                {
                    m_Report = InternalGetReport(null, false);
                    InternalStoreReportInCache(null, m_Report);
                }
                return m_Report;
            }
        }

        /// <summary>Ends this source's use of its report.</summary>
        public override void Dispose()
        {
            if (m_Report != null)
                m_Report.DecUseCount();
            m_Report = null;
        }
    }
}
