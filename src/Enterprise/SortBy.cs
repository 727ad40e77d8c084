namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Set hte sort criteria for an InfoQuery query.
	/// </summary>
	/// <example>
	/// <br>With the stand-alone InfoObjects object model a SortBy object can be created with the following statement:</br>
	/// <code class="VBScript">
	/// Dim sFolderSortBy
	/// Set sFolderSortBy = New InfoObjects.SortBy
	/// </code>
	/// <code class="VBScript">Set sFolderSortBy = GetFramework.CreateSortBy</code>
	/// </example>
	public partial class SortBy : MarshalByRefObject, IDisposable
	{
		private AlraLios.Enterprise.ISSortBy m_Impl;
		public AlraLios.Enterprise.ISSortBy Interface
		{
			get { return m_Impl; }
		}

		public SortBy(AlraLios.Enterprise.ISSortBy impl) { m_Impl = impl; }
		~SortBy() { Dispose(); }
		
		public virtual void Dispose() 
		{ 
			if (m_Impl != null)
			{
				// Same release rule as SearchPattern: the COM object is released once, and then
				// the field is cleared so a repeat call does nothing.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Gets the sort direction of the sort by property.
		/// </summary>
		/// <param name="prop">The sort by proterty to be converted.</param>
		public CeSortDirections GetSortProperty(CeSortProperties prop) { return m_Impl[prop]; }

		/// <summary>
		/// Gets the order clause used by the operation in an InfoQuery request. 
		/// </summary>
		public string OrderClause 
		{ 
			// Built from the directions set on the COM object; this wrapper only reads them and
			// sets none.
			get { return m_Impl.OrderClause; }
		}

	}
}
