/*
 * Keeps a list of DataSourceRef items and raises DataSourceCollectionChanged whenever its contents
 * change, through the indexer setter or the CollectionBase insert, remove and clear hooks. Items
 * added with Add are also watched, so an edit to one of their properties surfaces as a collection
 * change.
 */
using System;

using System.Collections;


namespace AlraLios.Web
{
	public class DataSources : CollectionBase
	{
		public DataSources()
		{	
		}
		
		public virtual DataSourceRef this[int index]
		{
			get
			{
				return (DataSourceRef)List[index];
			}
			set
			{
				List[index] = value; 
				OnDataSourceCollectionChanged(EventArgs.Empty);
			}
		}
		
		protected override void OnRemoveComplete(int index, object value) 
		{
			base.OnRemoveComplete(index,value);
			OnDataSourceCollectionChanged(EventArgs.Empty);
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			OnDataSourceCollectionChanged(EventArgs.Empty);
		}

		protected override void OnInsertComplete(int index, object value) 
		{
			base.OnInsertComplete(index,value);
			OnDataSourceCollectionChanged(EventArgs.Empty);
		}

		public virtual void Add(DataSourceRef dataSource) 
		{
			// List.Add already runs OnInsertComplete, which raises the event, so together with the
			// call below each Add raises it twice.
			List.Add(dataSource);
			if (dataSource != null)
			{
				dataSource.DataSourceRefChanged += new EventHandler(OnDataSourceRefChanged);
			}

			OnDataSourceCollectionChanged(EventArgs.Empty);
		}

		public virtual event EventHandler DataSourceCollectionChanged;
		
		protected virtual void OnDataSourceCollectionChanged(EventArgs e)
		{
			if (DataSourceCollectionChanged != null) DataSourceCollectionChanged(this,e);
		}

		protected virtual void OnDataSourceRefChanged(object s, EventArgs e)
		{
			OnDataSourceCollectionChanged(EventArgs.Empty);
		}
	}
}
