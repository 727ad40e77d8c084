/*
 * Describes a report as a file name plus lazily created data-source and parameter collections,
 * with designer attributes deciding how each is shown and stored in page markup. Setting FileName
 * raises FileNameChanged and then ReportChanged, and each collection's change event is forwarded
 * as ReportChanged, so one ReportChanged handler sees file, data-source and parameter edits alike.
 */
using System;

namespace AlraLios.Web
{
    public class Report
    {
    	public Report()
    	{
    	}
    
		private string m_FileName = string.Empty;
		/// <summary>
		/// These stay null until their getters first run; read them through the properties so the
		/// change subscription is in place.
		/// </summary>
		private DataSources m_DataSources = null;
		private ParameterCollection m_Parameters = null;
    
		[ViewerSysDescription("ID_FileNameDescr")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.NotifyParentProperty(true)]
		public virtual string FileName
		{
			get {return  m_FileName;}
			set 
			{
				m_FileName = value;

				OnFileNameChanged(EventArgs.Empty);
				// Runs after FileNameChanged, so file-specific handlers finish before general
				// report handlers.
				OnReportChanged(EventArgs.Empty);
			}
		}
    
		[System.ComponentModel.Editor("AlraLios.Web.Design.Microsoft.DataSourcesEditor, AlraLios.VSDesigner, Version=13.0.4000.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", typeof(System.Drawing.Design.UITypeEditor))]
		[ViewerSysDescription("ID_DataSourcesDescr")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public virtual DataSources DataSources
		{
			get 
			{ 
				// The collection and its subscription are made together on first read, and there
				// is no setter, so every caller edits this same instance and its changes reach
				// ReportChanged.
				if (m_DataSources==null)
				{
					m_DataSources = new DataSources();
					m_DataSources.DataSourceCollectionChanged +=new EventHandler(OnDataSourceCollectionChanged);
				}
				return m_DataSources;
			}
		}
    
		[ViewerSysDescription("ID_ParameterCollectionDescr")]
		[System.ComponentModel.Editor("AlraLios.Web.Design.Microsoft.ParametersEditor, AlraLios.VSDesigner, Version=13.0.4000.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public virtual ParameterCollection Parameters
		{
			get
			{ 
				if (m_Parameters==null)
				{
					m_Parameters = new ParameterCollection();
					m_Parameters.ParameterCollectionChanged += new EventHandler(OnParameterCollectionChanged);
				}
				return m_Parameters;
			}
		}

		[ViewerSysDescription("ID_OnFileNameChangedDescr")]
		public virtual event System.EventHandler FileNameChanged;

		protected virtual void OnFileNameChanged(EventArgs e)
		{
			if (FileNameChanged != null) {FileNameChanged (this, e);}
		}
    
		[ViewerSysDescription("ID_OnReportChangedDescr")]
		public event System.EventHandler ReportChanged;

		protected virtual void OnReportChanged(EventArgs e)
		{
			if (ReportChanged != null) {ReportChanged(this, e);}
		}

		/// <summary>
		/// Both collection handlers ignore the sender and args and raise ReportChanged with empty
		/// args.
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
