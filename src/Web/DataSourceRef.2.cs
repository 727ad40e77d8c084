/*
 * Holds a data source ID, a table name and a report name, and raises DataSourceRefChanged after
 * each of them is set, even when the new value equals the old one, so a containing collection can
 * pass the change on.
 */
using System;

namespace AlraLios.Web
{	
	public class DataSourceRef
	{
    	public DataSourceRef()
    	{
    	}
    
		/// <summary>
		/// Start as empty strings to match DefaultValue(""), so a designer treats an untouched
		/// property as its default.
		/// </summary>
		private string m_DataSourceID = string.Empty;
		private string m_TableName = string.Empty;
		private string m_ReportName = string.Empty;
    
		[System.ComponentModel.DefaultValue("")]
		public virtual string DataSourceID
		{
			get {return m_DataSourceID;}
			set 
			{
				m_DataSourceID = value;

				OnDataSourceRefChanged(EventArgs.Empty);
			}
		}
    
		[System.ComponentModel.DefaultValue("")]
		public virtual string TableName
		{
			get {return m_TableName;}
			set 
			{
				m_TableName = value;

				OnDataSourceRefChanged(EventArgs.Empty);
			}
		}
    
		[System.ComponentModel.DefaultValue("")]
		public virtual string ReportName
		{
			get{return m_ReportName;}
			set
			{
				m_ReportName = value;

				OnDataSourceRefChanged(EventArgs.Empty);
			}
		}
    
		public virtual event System.EventHandler DataSourceRefChanged;

		protected virtual void OnDataSourceRefChanged(EventArgs e)
		{
			if (DataSourceRefChanged != null)
			{
				DataSourceRefChanged(this, e);
			}
		}
	}
}
