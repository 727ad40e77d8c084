using AlraLios.Shared;


namespace AlraLios.Web
{
  public class ViewInfo 
  {
		private  AlraLios.Shared.PageRequestContext m_context = null;
		private bool m_bIsLastPageNumberKnown = false;
		private  int  m_lastPageNumber = 0;

		public ViewInfo()
		{
		}

		/// <summary>
		/// associated subreport context
		/// if the current context is not in a subreport it returns null
		/// </summary>
		public AlraLios.Shared.SubreportContext SubreportContext
		{
			get
			{
				if (null != m_context)
					return ((ReportPageRequestContext)m_context).SubreportContext;
				return null;
			}
		}

		/// <summary>
		/// the enclosing summary field totaller context
		/// if the current context is not in a totaller context it returns null
		/// </summary>
		public AlraLios.Shared.TotallerNodeID ViewContext
		{
			get
			{
				if (null != m_context)
					return ((ReportPageRequestContext)m_context).ViewContext;
				return null;
			}
		}

		/// <summary>
		/// True if the current view is a subreport view
		/// </summary>
		public bool IsSubreportView
		{
			get
			{
				// The two null checks give four exclusive cases. Exactly one of the four Is...View
				// properties is true for any context, including no context, which counts as the
				// main report view.
				return (null != SubreportContext) && (null == ViewContext);
			}
		}

		/// <summary>
		/// True if the current view is a main report drill down view
		/// </summary>
		public bool IsMainReportDrillDownView
		{
			get
			{
				return (null == SubreportContext) && (null != ViewContext);
			}
		}

		/// <summary>
		/// True if the current view is the main report view
		/// </summary>
		public bool IsMainReportView
		{
			get
			{
				return (null == SubreportContext) && (null == ViewContext);
			}
		}

		/// <summary>
		/// True if the current view is a subreport drill down view
		/// </summary>
		public bool IsSubreportDrillDownView
		{
			get
			{
				return (null != SubreportContext) && (null != ViewContext);
			}
		}

		/// <summary>
		/// returns the page number of the current view
		/// or 0 when no context is set
		/// </summary>
		public int PageNumber
		{
			get
			{
				if (null != m_context)
					return m_context.PageNumber;
				return 0;
			}
		}

		/// <summary>
		/// returns the last page number of the current view
		/// when the last page number is unknown the current page number is returned
		/// </summary>
		public int LastPageNumber
		{
			get
			{
				// The flag and the number are set separately. If the flag is set without a number,
				// 0 is returned.
				if (m_bIsLastPageNumberKnown)
					return m_lastPageNumber;
				// With an unknown last page this falls back to the current page. On page 3 it
				// returns 3, and with no context it returns 0.
				return PageNumber;
			}
		}

		/// <summary>
		/// returns true if the last page number is known
		/// </summary>
		public bool IsLastPageNumberKnown
		{
			get
			{
				return m_bIsLastPageNumberKnown;
			}
		}

		// set the current context (internal use only)
		internal PageRequestContext Context
		{
			set
			{
				// Setting null returns the view to no context: page 0, the main report view and
				// null sub-contexts.
				m_context = value;
			}
		}

		// set the last page number known 
		internal void setIsLastPageNumberKnown(bool bKnown)
		{
			m_bIsLastPageNumberKnown = bKnown;
		}

		// set the last page number
		internal void setLastPageNumber(int n)
		{
			m_lastPageNumber = n;
		}
  }
}
