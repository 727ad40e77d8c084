/*
 * Keeps an ordered list of DataSourceRef items and turns each change into a
 * DataSourceCollectionChanged event: index sets, inserts, removes and clears, plus edits to any
 * item that was passed to Add.
 */
using System;
using System.Collections;

namespace AlraLios.Web
{	
	public class DataSources : CollectionBase
	{
    
		//external code can overide
		public virtual DataSourceRef this[int index]
		{
			get 
			{ 
				return (DataSourceRef)List[index]; 
			}
			set
			{ 
				// Assigning through List[index] does not subscribe to the new item, so later edits
				// to that item raise no collection event.
				List[index] = value; 

				OnDataSourceCollectionChanged(EventArgs.Empty);
			}
		}

		//overide of CollectionBase to customize
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);

			OnDataSourceCollectionChanged(EventArgs.Empty);
		}

		//overide of CollectionBase to customize
		protected override void OnClearComplete()
		{
			base.OnClearComplete();

			OnDataSourceCollectionChanged(EventArgs.Empty);
		}

		//overide of CollectionBase to customize
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);

			OnDataSourceCollectionChanged(EventArgs.Empty);
		}

		public virtual void Add(DataSourceRef dataSource)
		{
			// List.Add already raises the collection event once through OnInsertComplete, and the
			// call at the end of Add raises it again, so handlers see two events for one Add.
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
			if (DataSourceCollectionChanged != null) DataSourceCollectionChanged(this, e);
		}
    
		/// <summary>
		/// Drops the item and its event args and reports a plain collection change.
		/// </summary>
		protected virtual void OnDataSourceRefChanged(object s, EventArgs e)
		{ 
			OnDataSourceCollectionChanged(EventArgs.Empty);
		}
	}	
}
