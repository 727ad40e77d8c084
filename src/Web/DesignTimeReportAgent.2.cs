/*
 * Report agent for design time that always reports a single page and design mode, and caches the
 * rendered page HTML so that repeated renders reuse it. Setting a new report source clears both
 * the page cache and the totaller cache, and each reset method clears one of them. When the base
 * agent throws on the selection formula, reading or writing it falls back to the request context's
 * report state, and that context is created on demand.
 */
namespace AlraLios.Web
{
using System;
using System.Xml.Serialization;
using System.Resources;

using AlraLios.Shared;
using AlraLios.ReportSource;
using AlraLios.FenraBex.Engine;

	/// <summary>
	/// Execution Agent that is used at design time.
	/// </summary>
	public class DesignTimeReportAgent : ReportAgent
	{
		/// <summary>
		/// Cached copy of the rendered page; null means the next RenderPage call renders again.
		/// </summary>
		protected HtmlContent m_PageContent=null;
		/// <summary>
		/// Cleared together with the page cache when the report source changes, or on its own by
		/// ResetCachedTotaller.
		/// </summary>
		protected HtmlContent m_TotallerContent=null;
		
		#region Constructors

		internal DesignTimeReportAgent()
		{
		}

		internal DesignTimeReportAgent(ReportAgent agent)
			: base(agent)
		{   
		}

		#endregion

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DesignTimeReportAgent));

        public override Object ReportSource
        {
            get
            {
				return base.ReportSource;
            }
            set
            {
                try
                {
                    base.ReportSource = value;
					// The caches are cleared only after the base setter succeeds; if it throws,
					// the error is logged and the old cached HTML stays.
					m_PageContent = null;
					m_TotallerContent = null;
				}
                catch( Exception e )
                {
                    log.Error("Unable to set report source",e as Exception);
                }
            }
        }
		
		#region Design-Time specific members

		internal override int LastPageNumber
		{
			get
			{
				return 1;
			}
		}

		internal override bool DesignMode
		{
			get
			{
				return true;
			}
		}

		internal override void ResetCachedPage()
		{
			m_PageContent = null;
		}

		internal override void ResetCachedTotaller()
		{
			m_TotallerContent = null;
		}

		internal HtmlContent RenderPage(string sDrilldownPostBackPrefix,
	
			string controlID,
			bool bSeparatePages, int iZoomFactor, bool bShowAllPageIds)
		{
			// Passes null for the graph drilldown, sort and hyperlink prefixes, so only the
			// drilldown prefix is supplied.
			return RenderPage(null, sDrilldownPostBackPrefix, null, null, controlID,
				bSeparatePages, iZoomFactor, bShowAllPageIds);
		}

		internal override HtmlContent RenderPage(
			string sDrilldownGraphPostBackPrefix,
			string sDrilldownPostBackPrefix, 
			string sSortPostBackPrefix,            
			string sHyperlinkClickedPrefix,
			string controlID,
			bool bSeparatePages,
			int iZoomFactor,
			bool bShowAllPageIds)
		{
			// Only the first call renders; later calls return the cached content even if the
			// prefixes, zoom factor or page options differ, until ResetCachedPage or a new report
			// source clears it.
			if (m_PageContent == null)
			{
				base.RenderPage(sDrilldownGraphPostBackPrefix, sDrilldownPostBackPrefix, sSortPostBackPrefix,
					sHyperlinkClickedPrefix, controlID, bSeparatePages, iZoomFactor, bShowAllPageIds);

				// The base render leaves its output in m_HtmlContent, which is wrapped in a new
				// HtmlContent for the cache.
				m_PageContent = new HtmlContent(m_HtmlContent);
			}
			return m_PageContent;
		}
		#endregion

		public override string SelectionFormula
		{
			get
			{
				try
				{
					return base.SelectionFormula;
				}
				catch( Exception e )
				{
					log.Error("Unable to get selection formula",e as Exception);
					// Without a request context, one is created through the RequestContext setter;
					// if m_PageRequestContext is still null afterwards, an empty formula is
					// returned.
					if (m_PageRequestContext == null)  
						RequestContext = CreateRequestContext();
					if (m_PageRequestContext != null) 
						return ((AlraLios.Shared.RequestContext)m_PageRequestContext).ReportState.RecordSelectionFormula;
					else 
						return string.Empty;
				}
			}
			set
			{
				try
				{
					base.SelectionFormula = value;
				}
				catch( Exception e )
				{
					log.Error("Unable to set selection formula",e as Exception);
					if (m_PageRequestContext == null)  RequestContext = CreateRequestContext();
					// Stores the formula in the report state so that a later failing get can still
					// return it.
					if (m_PageRequestContext != null) ((AlraLios.Shared.RequestContext)m_PageRequestContext).ReportState.RecordSelectionFormula = value;
				}
			}
		}
	}
}
