/*
 * Describes one binding from a data source control to a table, optionally inside a named
 * subreport. Each property setter stores its value and then raises DataSourceRefChanged so a
 * containing collection can react.
 */
using System;

using System.ComponentModel;


namespace AlraLios.Web
{
	public class DataSourceRef
	{
		private string m_DataSourceID = string.Empty;
		private string m_TableName = string.Empty;
		private string m_ReportName = string.Empty;
		
		public DataSourceRef()
		{
		}

		[DefaultValueAttribute("")]		
		public virtual string DataSourceID
		{
			get
			{
				return m_DataSourceID;
			}
			set
			{
				// Stored as given, so a null value is kept rather than turned into an empty
				// string.
				m_DataSourceID = value;
				OnDataSourceRefChanged(EventArgs.Empty);
			}
		}
		
		[DefaultValueAttribute("")]		
		public virtual string TableName
		{
			get
			{
				return m_TableName;
			}
			set
			{
				m_TableName = value;
				OnDataSourceRefChanged(EventArgs.Empty);
			}
		}

		[DefaultValueAttribute("")]		
		public virtual string ReportName
		{
			get
			{
				return m_ReportName;
			}
			set
			{
				m_ReportName = value;
				OnDataSourceRefChanged(EventArgs.Empty);
			}
		}
		
		
		public virtual event EventHandler DataSourceRefChanged;

		protected virtual void OnDataSourceRefChanged(EventArgs e)
		{
			if (DataSourceRefChanged != null)
			{
				DataSourceRefChanged(this, e);
			}
		}
	}
}
