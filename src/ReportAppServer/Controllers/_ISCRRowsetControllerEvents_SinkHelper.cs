/*
 * Receives rowset controller callbacks through the _ISCRRowsetControllerEvents interface and
 * passes each one, with its arguments unchanged, to the matching public delegate field. Handlers
 * are assigned to those fields after construction, and a field left null makes its event do
 * nothing.
 */
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{

	/// <summary>
	/// FHidden hides the type in type library browsers, and ClassInterfaceType.None stops COM from
	/// generating a class interface, so COM clients reach it only through the events interface it
	/// implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ISCRRowsetControllerEvents_SinkHelper : _ISCRRowsetControllerEvents
	{
		/// <summary>
		/// There is one delegate per interface method; each is public and starts null, so an event
		/// with no handler assigned is dropped.
		/// </summary>
		public _ISCRRowsetControllerEvents_OnRowsetChangedEventHandler m_OnRowsetChangedDelegate;

		public _ISCRRowsetControllerEvents_OnRowsetBatchChangedEventHandler m_OnRowsetBatchChangedDelegate;

		public _ISCRRowsetControllerEvents_OnTotallerChangedEventHandler m_OnTotallerChangedDelegate;

		public _ISCRRowsetControllerEvents_OnCacheStatusChangedEventHandler m_OnCacheStatusChangedDelegate;

		public _ISCRRowsetControllerEvents_OnBrowseValuesChangedEventHandler m_OnBrowseValuesChangedDelegate;

		public _ISCRRowsetControllerEvents_OnSearchResultChangedEventHandler m_OnSearchResultChangedDelegate;

		public _ISCRRowsetControllerEvents_OnCacheStatusChangingEventHandler m_OnCacheStatusChangingDelegate;

		/// <summary>
		/// Zero until code outside this class assigns it; nothing here reads or changes it.
		/// </summary>
		public int m_dwCookie;

		public void OnRowsetChanged(CrRowsetChangedEnum A_1, ISCRGroupPath A_2, Rowset A_3)
		{
			// The null check avoids a NullReferenceException when no handler is set; every method
			// below repeats this guard.
			if (m_OnRowsetChangedDelegate != null)
			{
				m_OnRowsetChangedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnRowsetBatchChanged(CrRowsetBatchChangedEnum A_1, Rowset A_2, int A_3)
		{
			if (m_OnRowsetBatchChangedDelegate != null)
			{
				m_OnRowsetBatchChangedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnTotallerChanged(CrTotallerChangedEnum A_1, TotallerNode A_2)
		{
			if (m_OnTotallerChangedDelegate != null)
			{
				m_OnTotallerChangedDelegate(A_1, A_2);
			}
		}

		public void OnCacheStatusChanged(CrCacheStatusChangedEnum A_1, ISCRGroupPath A_2)
		{
			if (m_OnCacheStatusChangedDelegate != null)
			{
				m_OnCacheStatusChangedDelegate(A_1, A_2);
			}
		}
		
		public void OnBrowseValuesChanged(CrBrowseValuesChangedEnum A_1, ISCRTable A_2, Fields A_3)
		{
			if (m_OnBrowseValuesChangedDelegate != null)
			{
				m_OnBrowseValuesChangedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnSearchResultChanged(CrSearchResultChangedEnum A_1, RowsetSearchResult A_2, bool A_3)
		{
			if (m_OnSearchResultChangedDelegate != null)
			{
				m_OnSearchResultChangedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnCacheStatusChanging(CrCacheStatusChangedEnum A_1, ISCRGroupPath A_2)
		{
			// Takes the same CrCacheStatusChangedEnum as OnCacheStatusChanged, so the two events
			// differ only in which delegate receives them.
			if (m_OnCacheStatusChangingDelegate != null)
			{
				m_OnCacheStatusChangingDelegate(A_1, A_2);
			}
		}

		/// <summary>
		/// Internal, so only this assembly can create sinks; every field is reset to its default
		/// here.
		/// </summary>
		internal _ISCRRowsetControllerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnRowsetChangedDelegate = null;
			m_OnRowsetBatchChangedDelegate = null;
			m_OnTotallerChangedDelegate = null;
			m_OnCacheStatusChangedDelegate = null;
			m_OnBrowseValuesChangedDelegate = null;
			m_OnSearchResultChangedDelegate = null;
			m_OnCacheStatusChangingDelegate = null;
		}
		
	}
}
