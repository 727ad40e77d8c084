/*
 * Two sealed sink classes take callbacks through the event interfaces they implement, one for
 * connection-directory activity and one for data-definition edits. Each callback is handed to a
 * matching public delegate field. Code that holds a sink assigns the delegates it wants; any
 * callback whose field is null returns without doing anything. Each method reads only its own
 * field, so the sinks share no state beyond their fields. The data-definition "ing" callbacks pass
 * their ref results on to the handler as out arguments, so the handler sets what goes back to the
 * caller.
 */
#pragma warning disable 1591

namespace AlraLios.ReportAppServer.Controllers
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None stops COM from seeing a class interface, so callers reach this sink
	/// only through _ISCRConnectionDirManagerEvents. FHidden hides the type in type-library
	/// browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ISCRConnectionDirManagerEvents_SinkHelper : _ISCRConnectionDirManagerEvents
	{
		/// <summary>
		/// These are public delegate fields, not events. Plain assignment replaces any earlier
		/// handler, while += combines several into one invocation list.
		/// </summary>
		public _ISCRConnectionDirManagerEvents_OnDirectoryStructureChangedEventHandler m_OnDirectoryStructureChangedDelegate;

		public _ISCRConnectionDirManagerEvents_OnDirectoryItemStructureChangedEventHandler m_OnDirectoryItemStructureChangedDelegate;

		public _ISCRConnectionDirManagerEvents_OnConnectionDirectoryFetchedEventHandler m_OnConnectionDirectoryFetchedDelegate;

		public _ISCRConnectionDirManagerEvents_OnDirectoryItemChildrenFetchedEventHandler m_OnDirectoryItemChildrenFetchedDelegate;

		public _ISCRConnectionDirManagerEvents_OnTableFieldsFetchedEventHandler m_OnTableFieldsFetchedDelegate;

		public _ISCRConnectionDirManagerEvents_OnTablesFetchedEventHandler m_OnTablesFetchedDelegate;

		/// <summary>
		/// m_dwCookie starts at 0, and nothing in this class reads or changes it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Being internal, this constructor lets only code in the same assembly create sinks. Every
		/// delegate starts null, so each callback does nothing until its field is assigned.
		/// </summary>
		internal _ISCRConnectionDirManagerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnDirectoryStructureChangedDelegate = null;
			m_OnDirectoryItemStructureChangedDelegate = null;
			m_OnConnectionDirectoryFetchedDelegate = null;
			m_OnDirectoryItemChildrenFetchedDelegate = null;
			m_OnTableFieldsFetchedDelegate = null;
			m_OnTablesFetchedDelegate = null;
		}

		/// <summary>
		/// All six callbacks follow one pattern: test the field for null, then invoke it with the
		/// arguments unchanged.
		/// </summary>
		public void OnDirectoryStructureChanged(DataDefModel.ConnectionDirectory directory)
		{
			if (m_OnDirectoryStructureChangedDelegate != null)
			{
				m_OnDirectoryStructureChangedDelegate(directory);
			}
		}

		public void OnDirectoryItemStructureChanged(DataDefModel.ISCRDirectoryItem directoryItem)
		{
			if (m_OnDirectoryItemStructureChangedDelegate != null)
			{
				m_OnDirectoryItemStructureChangedDelegate(directoryItem);
			}
		}

		public void OnConnectionDirectoryFetched(CommonObjectModel.ISAResultInfo resultInfo)
		{
			if (m_OnConnectionDirectoryFetchedDelegate != null)
			{
				m_OnConnectionDirectoryFetchedDelegate(resultInfo);
			}
		}

		public void OnDirectoryItemChildrenFetched(DataDefModel.ISCRDirectoryItem directoryItem, CommonObjectModel.ISAResultInfo resultInfo)
		{
			if (m_OnDirectoryItemChildrenFetchedDelegate != null)
			{
				m_OnDirectoryItemChildrenFetchedDelegate(directoryItem, resultInfo);
			}
		}

		/// <summary>
		/// fields is a DirectoryItems collection rather than a single ISCRDirectoryItem, unlike the
		/// other directory callbacks.
		/// </summary>
		public void OnTableFieldsFetched(DataDefModel.DirectoryItems fields, CommonObjectModel.ISAResultInfo resultInfo)
		{
			if (m_OnTableFieldsFetchedDelegate != null)
			{
				m_OnTableFieldsFetchedDelegate(fields, resultInfo);
			}
		}

		public void OnTablesFetched(DataDefModel.ISCRDirectoryItem directoryItem, CommonObjectModel.ISAResultInfo resultInfo)
		{
			if (m_OnTablesFetchedDelegate != null)
			{
				m_OnTablesFetchedDelegate(directoryItem, resultInfo);
			}
		}
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ISCRDataDefControllerEvents_SinkHelper : _ISCRDataDefControllerEvents
	{
		/// <summary>
		/// These fields behave like those in the sink above: one field per callback, and assigning
		/// a field replaces the previous handler.
		/// </summary>
		public _ISCRDataDefControllerEvents_OnChangedEventHandler m_OnChangedDelegate;

		public _ISCRDataDefControllerEvents_OnAddedEventHandler m_OnAddedDelegate;

		public _ISCRDataDefControllerEvents_OnRemovedEventHandler m_OnRemovedDelegate;

		public _ISCRDataDefControllerEvents_OnMovedEventHandler m_OnMovedDelegate;

		public _ISCRDataDefControllerEvents_OnChangingEventHandler m_OnChangingDelegate;

		public _ISCRDataDefControllerEvents_OnAddingEventHandler m_OnAddingDelegate;

		public _ISCRDataDefControllerEvents_OnRemovingEventHandler m_OnRemovingDelegate;

		public _ISCRDataDefControllerEvents_OnMovingEventHandler m_OnMovingDelegate;

		public _ISCRDataDefControllerEvents_OnBeginTransactionEventHandler m_OnBeginTransactionDelegate;

		public _ISCRDataDefControllerEvents_OnEndTransactionEventHandler m_OnEndTransactionDelegate;

		/// <summary>
		/// As in the sink above, m_dwCookie starts at 0 and this class never reads or changes it.
		/// </summary>
		public int m_dwCookie;

		internal _ISCRDataDefControllerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnChangedDelegate = null;
			m_OnAddedDelegate = null;
			m_OnRemovedDelegate = null;
			m_OnMovedDelegate = null;
			m_OnChangingDelegate = null;
			m_OnAddingDelegate = null;
			m_OnRemovingDelegate = null;
			m_OnMovingDelegate = null;
			m_OnBeginTransactionDelegate = null;
			m_OnEndTransactionDelegate = null;
		}

		public void OnChanged(CrDataDefTypeEnum dataDefType, int index, object item)
		{
			if (m_OnChangedDelegate != null)
			{
				m_OnChangedDelegate(dataDefType, index, item);
			}
		}

		public void OnAdded(CrDataDefTypeEnum dataDefType, int index, object item)
		{
			if (m_OnAddedDelegate != null)
			{
				m_OnAddedDelegate(dataDefType, index, item);
			}
		}

		public void OnRemoved(CrDataDefTypeEnum dataDefType, int index, object item)
		{
			if (m_OnRemovedDelegate != null)
			{
				m_OnRemovedDelegate(dataDefType, index, item);
			}
		}

		/// <summary>
		/// OnMoved is the only notification that reports two positions, oldIndex and newIndex,
		/// instead of a single index.
		/// </summary>
		public void OnMoved(CrDataDefTypeEnum dataDefType, int oldIndex, int newIndex, object item)
		{
			if (m_OnMovedDelegate != null)
			{
				m_OnMovedDelegate(dataDefType, oldIndex, newIndex, item);
			}
		}

		/// <summary>
		/// With no handler, returnCode and returnObject keep the values the caller passed in. With
		/// a handler, both go out as out arguments, so the handler must assign them and its values
		/// replace the incoming ones. For example, if the caller passes returnCode 0 and the
		/// handler writes 1, the caller sees 1.
		/// </summary>
		public void OnChanging(CrDataDefTypeEnum dataDefType, int index, object item, ref int returnCode, ref object returnObject)
		{
			if (m_OnChangingDelegate != null)
			{
				m_OnChangingDelegate(dataDefType, index, item,  out returnCode,  out returnObject);
			}
		}

		public void OnAdding(CrDataDefTypeEnum dataDefType, int index, object item, ref int returnCode, ref object returnObject)
		{
			if (m_OnAddingDelegate != null)
			{
				m_OnAddingDelegate(dataDefType, index, item,  out returnCode,  out returnObject);
			}
		}

		public void OnRemoving(CrDataDefTypeEnum dataDefType, int index, object item, ref int returnCode, ref object returnObject)
		{
			if (m_OnRemovingDelegate != null)
			{
				m_OnRemovingDelegate(dataDefType, index, item,  out returnCode,  out returnObject);
			}
		}

		/// <summary>
		/// The same ref-to-out rule holds here, with both oldIndex and newIndex forwarded.
		/// </summary>
		public void OnMoving(CrDataDefTypeEnum dataDefType, int oldIndex, int newIndex, object item, ref int returnCode, ref object returnObject)
		{
			if (m_OnMovingDelegate != null)
			{
				m_OnMovingDelegate(dataDefType, oldIndex, newIndex, item,  out returnCode,  out returnObject);
			}
		}

		/// <summary>
		/// The two transaction callbacks carry no arguments, so their handlers learn only that the
		/// callback happened.
		/// </summary>
		public void OnBeginTransaction()
		{
			if (m_OnBeginTransactionDelegate != null)
			{
				m_OnBeginTransactionDelegate();
			}
		}

		public void OnEndTransaction()
		{
			if (m_OnEndTransactionDelegate != null)
			{
				m_OnEndTransactionDelegate();
			}
		}
	}
}

#pragma warning disable 1591
