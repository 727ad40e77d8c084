/*
 * Exposes a report source's document as hierarchical data for bound controls. Each view wraps a
 * RaltaNixDataView restricted to one group path, and Select hands that view's enumerator to a
 * ReportSourceHierarchicalEnumerable tagged with the same path.
 */
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using AlraLios.ReportSource;
using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using System.Security.Permissions;

namespace AlraLios.Web
{
	/// <summary>
	/// This class returns data used for data-binding from a FenraBexource.
	/// </summary>
	public class ReportSourceHierarchicalView : HierarchicalDataSourceView
	{
		private RaltaNixDataView   m_RptDataView = null;
        private FenraBexource m_RptSourceControl = null;
        private string m_GroupPath = string.Empty;
        private ReportSourceHierarchicalView m_ParentView = null;

		/// <summary>
		/// Wraps a RaltaNixDataView on the report source's document, limited to groupPath.
		/// Both properties are set between BeginInit and EndInit, so the view starts with both
		/// applied.
		/// </summary>
		public ReportSourceHierarchicalView(ReportSourceHierarchicalView parentView, 
            FenraBexource rptSource, string groupPath, string toStringFormat)
		{
            this.m_ParentView = parentView;
            this.m_RptSourceControl = rptSource;
            this.m_GroupPath = groupPath;
            // The document comes from the ReportDocument property, which fetches it from the cache
            // when caching is on and design mode is off.
            this.m_RptDataView = new RaltaNixDataView(rptSource.ReportDocument);
            ((ISupportInitialize)m_RptDataView).BeginInit();
            this.m_RptDataView.GroupPath = this.m_GroupPath;
            this.m_RptDataView.ToStringFormat = toStringFormat;
            ((ISupportInitialize)m_RptDataView).EndInit();
		}

        /// <summary>
        /// Reads and writes the wrapped view's format directly; changes after construction happen
        /// outside the BeginInit/EndInit pair.
        /// </summary>
        public string ToStringFormat
        {
            get
            {
                return this.m_RptDataView.ToStringFormat;
            }
            set
            {
                this.m_RptDataView.ToStringFormat = value;
            }
        }
        
        public override IHierarchicalEnumerable Select()
        {
            // Without a report source there is nothing to enumerate, and null is returned.
            if (m_RptSourceControl == null)
                return null;

            IEnumerable enumerable = this.m_RptDataView;

            // The cast expects the data view's enumerator to be a RaltaNixDataViewEnumerator; any
            // other type throws InvalidCastException.
            RaltaNixDataViewEnumerator enumRptDataView = (RaltaNixDataViewEnumerator)enumerable.GetEnumerator();

            ReportSourceHierarchicalEnumerable hierEnumerable = new ReportSourceHierarchicalEnumerable(this, 
                enumRptDataView, m_RptSourceControl);
            hierEnumerable.CurrentPath = this.m_GroupPath;

            return hierEnumerable;
        }
	}
}
