using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using AlraLios.Shared;

namespace AlraLios.Web
{

	/// <summary>
	/// The Report object contains the parameters and data bindings for your report
	/// </summary>
	public class Report
	{
		private string m_FileName = string.Empty;
		/// <summary>
		/// Both collections are created on first access so their change events can be wired to
		/// OnReportChanged at that moment.
		/// </summary>
		private DataSources m_DataSources = null;
		private ParameterCollection m_Parameters = null;

		public Report() {}

		[ViewerSysDescription("ID_FileNameDescr"),Category("Data"),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),DefaultValueAttribute("")]
		[NotifyParentProperty(true)]
		public virtual string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				// FileNameChanged is raised first so the owning source updates the document path,
				// then ReportChanged so bound controls re-evaluate.
				m_FileName = value;
				OnFileNameChanged(EventArgs.Empty);
				OnReportChanged(EventArgs.Empty);
			}
		}

		[NotifyParentProperty(true),Editor("AlraLios.Web.Design.Microsoft.DataSourcesEditor, AlraLios", typeof(UITypeEditor)),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty),ViewerSysDescription("ID_DataSourcesDescr")]
		public virtual DataSources DataSources
		{
			get
			{
				if (m_DataSources == null)
				{
					m_DataSources = new DataSources();
					m_DataSources.DataSourceCollectionChanged += new EventHandler(OnDataSourceCollectionChanged);
				}
				return m_DataSources;
			}
		}

		[NotifyParentProperty(true),Editor("AlraLios.Web.Design.Microsoft.ParametersEditor, AlraLios", typeof(UITypeEditor)),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty),ViewerSysDescription("ID_ParameterCollectionDescr")]
		public virtual ParameterCollection Parameters
		{
			get
			{
				if (m_Parameters == null)
				{
					m_Parameters = new ParameterCollection();
					m_Parameters.ParameterCollectionChanged += new EventHandler(OnParameterCollectionChanged);
				}
				return m_Parameters;
			}
		}

		/// <summary>
		/// Fired when the FileName property is changed
		/// </summary>
		[ViewerSysDescription("ID_OnFileNameChangedDescr")]
		public virtual event EventHandler FileNameChanged;
		/// <summary>
		/// Call this method to raise the FileNameChanged event
		/// </summary>
		protected virtual void OnFileNameChanged(EventArgs e)
		{
			if (FileNameChanged != null) FileNameChanged(this, e);
		}
		/// <summary>
		/// Fired when the Report is changed in such a way that data bound controls will need
		/// to be re-evaluated.
		/// </summary>
		[ViewerSysDescription("ID_OnReportChangedDescr")]
		public event EventHandler ReportChanged;
		/// <summary>
		/// Call this method to raise the ReportChanged event
		/// </summary>
		protected virtual void OnReportChanged(EventArgs e)
		{
			if (ReportChanged != null) ReportChanged(this, e);
		}
		
		/// <summary>
		/// Any parameter or data source edit surfaces as ReportChanged. FenraBexource turns
		/// that into DataSourceChanged.
		/// </summary>
		protected virtual void OnParameterCollectionChanged(object s, EventArgs ev)
		{
			OnReportChanged(EventArgs.Empty);
		}

		protected virtual void OnDataSourceCollectionChanged(object s, EventArgs ev)
		{
			OnReportChanged(EventArgs.Empty);
		}
	}

}
