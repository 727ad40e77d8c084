using System;

using log4net;

using AlraLios.Shared;

namespace AlraLios.Web
{
	/// <summary>
	/// Stands in for the report engine at design time. It caches the rendered page, always reports
	/// a single page, and logs errors instead of throwing them.
	/// </summary>
	public class DesignTimeReportAgent : ReportAgent
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(DesignTimeReportAgent));
		//---------------------
		// protected members
		//--------------------
		protected HtmlContent m_PageContent = null;
		protected HtmlContent m_TotallerContent = null;
		
		
		//------------------------------
		// Constructor
		// Probably won't be used, because the REA is instantiated via factory class
		// and assigned an agent in that class.
		internal DesignTimeReportAgent()
		{
		
		}
		
		//Required when case is: No agent to start with, but then you need to perform operation(s) that
		//result in .Net instantiating a control that MUST have an agent.  
		//eg. the viewer HTML design is changed, so .NET has to recreate things, but there's no agent.
		// Another case is when no viewstate is retrieved, and the control is to generate its HTML before it gets
		// the call to InitRdtModel and can be wrapped in a RepAgent.
		internal DesignTimeReportAgent(ReportAgent agent):
			base(agent)
		{
			//DesignAgent needs a reference to the REV in order to wrap it in a DesignAgent.
			//Problem is you don't know which REV because at this point the agent doesn't know
			//about the view it's wrapped in.  We don't want to go fetching REVs from a factory
			//because that will break REV caching (you'll never get the same REV back more than once, so
			//you'll always have to go to ACS pay a load time to get it back each time.  Bad News)
			//The next best thing is we can wait until the viewer sets a report source on the agent 
			//(we can then get the ViewID from the REV, then set the REV on the RActiveX control becuase
			//we can use the agent and the ActiveX to get a RequestContext (which can in turn be used
			//to pull a REV from cache upon HTML Rendering) 
			//Specifics: you create DesigAgents when underlying agents already exist, but its 
			// during environments where no REV caching is going to occur (generation of HTML on 
			// the design form, either at design time or runtime. The agent property
			// agent.ReportSource.get() will try to pull a REV back from the cache, but there's no way
			// it will find one. Consequently you HAVE to wait for InitRdtModel() to get called 
			// before the designAgent has enough info to properly create a new REV and get REV caching
			// to work again (becuase you need the ViewID from the Rev to create the key string for the
			// cache.
		}

		///<summary>Sets/Gets the report source associated with this object.  </summary> 
		///<remarks>
		///	 Valid report sources are <see cref="ReportSource" />
		///</remarks>
		public override Object ReportSource
		{
			get
			{
				return base.ReportSource;
			}
			set
			{
				// If the base setter throws, the error is only logged and both caches keep their
				// previous content.
				try
				{
					base.ReportSource = value;
					
					//clear REA cache
					m_PageContent = null;
					// Clearing both caches only after the base accepted the value makes the next
					// render use the new source.
					m_TotallerContent = null;
				}
				catch(Exception ex)
				{
					log.Error("Unable to set report source", ex);
				}
			}
		}
		
		
	
		//--------------------------
		// internal properties
		//-------------------------
		
		// can't support LastPageNumber.
		internal override int		LastPageNumber
		{
			get
			{
				// Always one page, since paging is not supported here.
				return 1;
			}
		}
		
		//Can be used to tell other objects that this agent is using DesginTime behavior
		//In this way developers can change programming behavior based on the mode the agent is in
		//without having to perform any currently expensive checks as to whether or not
		//they are in design mode or not.
		internal override bool		DesignMode
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// The next RenderPage call renders again instead of returning the cached page.
		/// </summary>
		internal override void ResetCachedPage()
		{
			m_PageContent = null;
		}
		
		internal override void ResetCachedTotaller()
		{
			m_TotallerContent = null;
		}

		// For the web designer, there is no online engine.  We are assuming that in this case the
		// data has already been written appropriately and hence paging isn't relevant since 
		// the report already exists in a stable, discrete form.  As a result, force a page number reset
		// to clicking or changing the bool paging values.
		internal HtmlContent RenderPage(String sDrilldownPostBackPrefix, String controlID, bool bSeparatePages, int iZoomFactor, bool bShowAllPageIds)
		{
			// Every postback prefix except the drilldown one is passed as null.
			return RenderPage(null, sDrilldownPostBackPrefix, null, null, null, null, null, controlID, bSeparatePages, iZoomFactor, bShowAllPageIds);
		}

		internal override HtmlContent RenderPage(String sDrilldownGraphPostBackPrefix, string sDrilldownPostBackPrefix,
			String sSortPostBackPrefix, String sHyperlinkClickedPrefix, String sTakeActionShowMenuPrefix,
			String sTakeActionHideMenuPrefix, String sTakeActionAccessibleKeyUpPrefix, String controlID, bool bSeparatePages, 
			int iZoomFactor, bool bShowAllPageIds)
		{
			// Only the first call renders. Later calls return the cached content unchanged, even
			// with a different zoom, control ID or paging flags. This lasts until ResetCachedPage
			// or a new report source.
			if (m_PageContent == null)
			{
				base.RenderPage(sDrilldownGraphPostBackPrefix, sDrilldownPostBackPrefix, sSortPostBackPrefix, sHyperlinkClickedPrefix,
					sTakeActionShowMenuPrefix, sTakeActionHideMenuPrefix, sTakeActionAccessibleKeyUpPrefix, controlID, bSeparatePages,
					iZoomFactor, bShowAllPageIds);
				// The base render leaves its output in m_HtmlContent, and it is wrapped here for
				// reuse.
				m_PageContent = new HtmlContent(m_HtmlContent);
			}
			return m_PageContent;
		}
				
		public override String SelectionFormula
		{
			get
			{
				try
				{
					return base.SelectionFormula;
				}
				catch(Exception ex)
				{				
					// As a fallback, the formula is read from the request context's report state.
					// A context is created first if there is none.
					log.Error("Unable to get selection formula", ex);
					
					if (m_PageRequestContext == null)
						RequestContext = this.CreateRequestContext();
					// Checked again because the context may still be missing. In that case an
					// empty string is returned.
					if (m_PageRequestContext != null)
						return m_PageRequestContext.ReportState.RecordSelectionFormula;
					return String.Empty;
				}
			}
			set
			{
				try
				{
					base.SelectionFormula = value;
				}
				catch(Exception ex)
				{
					// As a fallback, the value is stored in the request context's report state. If
					// no context can be obtained, the value is dropped after logging.
					log.Error("Unable to set selection formula", ex);

					if (m_PageRequestContext == null)
						RequestContext = this.CreateRequestContext();
					if (m_PageRequestContext != null)
						m_PageRequestContext.ReportState.RecordSelectionFormula = value;
				}
			}
		}
	}
}
