namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Defines a search criteria for sifting through information system objects.
	/// </summary>
	/// <remarks>
	/// <para>A SearchPattern (or foldername) object enables you to
	/// refine a search for a specific object or to list all objects in a folder. </para>
	/// <para>Using SearchPattern you can
	/// define SearchWhere criteria to complete a query on an object information.</para>
	/// </remarks>
	/// <example>
	/// <br>With the stand-alone InfoObjects object model a SearchPattern (or foldername) object can be created with the following statement:</br>
	/// <code class="VBScript">
	/// Dim bPattern
	/// Set bPattern = New InfoObjects.SearchPattern
	/// </code>
	/// <code class="VBScript">Set bPattern = GetFramework.CreateSearchPattern</code>
	/// </example>
	public partial class SearchPattern : MarshalByRefObject, IDisposable
	{
		private AlraLios.Enterprise.ISSearchPattern m_Impl;
		/// <summary>
		/// Gets a reference to the underlying object for the current SearchPattern object.
		/// </summary>
		public AlraLios.Enterprise.ISSearchPattern Interface
		{
			// The returned reference is the same one Dispose releases and sets to null, so after
			// disposal this returns null.
			get { return m_Impl; }
		}

		/// <summary>
		/// SearchPattern constructor
		/// </summary>
		/// <param name="impl">The underlying object of the SearchPattern object being created.</param>
		public SearchPattern(AlraLios.Enterprise.ISSearchPattern impl) { m_Impl = impl; }

		/// <summary>
		/// Finalizes an instance of the <see cref="SearchPattern"/> class.
		/// </summary>
		~SearchPattern() { Dispose(); }

		/// <summary>
		/// A method called by the system to release resources.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Releases this wrapper's reference to the COM object. Any other wrapper or caller
				// still holding the same object through Interface loses access too, so take
				// Interface only for use within this object's lifetime.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				// Clearing the field makes a second Dispose, or the finalizer after an explicit
				// Dispose, skip the release instead of releasing twice.
				m_Impl = null;
			}
			// Once the COM reference is gone the finalizer has nothing left to do, so it is
			// removed from the finalization queue.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Gets or sets the ID value of the current SearchPattern object.
		/// </summary>
		public int ID 
		{ 
			// Every property forwards straight to the COM object with no null check, so any access
			// after Dispose throws NullReferenceException.
			get { return m_Impl.ID; }
			set { m_Impl.ID = value; }
		}

		/// <summary>
		/// Gets or sets the name of the current SearchPattern object.
		/// </summary>
		public string Name 
		{ 
			get { return m_Impl.Name; }
			set { m_Impl.Name = value; }
		}
		
		/// <summary>
		/// Gets or sets the owner (login name persisted in the CMS) of the current SearchPattern object.
		/// </summary>
		/// <value>A string identifying the owner (login_ name persisted in the CMS) of the current SearchPattern object.</value>
		/// <remarks>
		/// 	<b>Note:</b> The login name is typically &lt;AccountName&gt;@&lt;AuthenticationType&gt; and is not case sensitive.
		/// </remarks>

		public string Owner 
		{ 
			get { return m_Impl.Owner; }
			set { m_Impl.Owner = value; }
		}

		/// <summary>
		/// Gets or sets the type identifier of the current SearchPattern object.
		/// </summary>
		public string ObjectType 
		{ 
			get { return m_Impl.ObjectType; }
			set { m_Impl.ObjectType = value; }
		}

		/// <summary>
		/// Gets or sets the server object uniform program identifier of the current SearchPattern object.
		/// </summary>
		/// <value>A string containing the current SearchPattern object's 
		/// uniform program identifier.</value>
		public string ProgID 
		{ 
			get { return m_Impl.ProgID; }
			set { m_Impl.ProgID = value; }
		}

		/// <summary>
		/// Gets or sets the ID value of the parent of the current SearchPattern object.
		/// </summary>
		public int ParentID 
		{ 
			get { return m_Impl.ParentID; }
			set { m_Impl.ParentID = value; }
		}

		/// <summary>
		/// Gets or sets the Cluster Unique Identifier (CUID) of the current SearchPattern object.
		/// </summary>
		public string CUID 
		{ 
			get { return m_Impl.CUID; }
			set { m_Impl.CUID = value; }
		}

		/// <summary>
		/// Gets or sets the cluster unique identifier of the parent folder of the current 
		/// SearchPattern object.
		/// </summary>
		public string ParentCUID 
		{ 
			get { return m_Impl.ParentCUID; }
			set { m_Impl.ParentCUID = value; }
		}

		/// <summary>
		/// Gets the SearchWhere clause for an InfoQuery request based on the specified 
		/// criteria. 
		/// </summary>
		public string WhereClause 
		{ 
			// Read only; the clause is built by the COM object from whatever criteria have been
			// set above, so set the criteria before reading it.
			get { return m_Impl.WhereClause; }
		}

	}
}
