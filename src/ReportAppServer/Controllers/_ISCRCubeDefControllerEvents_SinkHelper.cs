/*
 * Forwards cube-definition controller events arriving through the _ISCRCubeDefControllerEvents
 * interface to delegates held in public fields. Each interface method checks its matching delegate
 * and calls it only when one is assigned, so an event with no handler is dropped. The "-ing"
 * methods pass their ref arguments to the delegate as out parameters, so the handler can write
 * values back to the event's source.
 */
namespace AlraLios.ReportAppServer.Controllers
{
	using System.Runtime.InteropServices;
	using AlraLios.ReportAppServer.ReportDefModel;
	using AlraLios.ReportAppServer.Controllers;
    using AlraLios.ReportAppServer.DataDefModel;
    using AlraLios.ReportAppServer.CommonObjectModel;
    using AlraLios.ReportAppServer.CubeDefModel;

	#region Event Sink Helper Interface Proxy

	/// <summary>
	/// FHidden hides the type from type library browsers, and ClassInterfaceType.None exposes only
	/// the implemented event interface to COM rather than a generated class interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ISCRCubeDefControllerEvents_SinkHelper : _ISCRCubeDefControllerEvents


	{
		public _ISCRCubeDefControllerEvents_OnChangedEventHandler m_OnChangedDelegate;
		public _ISCRCubeDefControllerEvents_OnAddedEventHandler m_OnAddedDelegate;
		public _ISCRCubeDefControllerEvents_OnRemovedEventHandler m_OnRemovedDelegate;
		public _ISCRCubeDefControllerEvents_OnMovedEventHandler m_OnMovedDelegate;
		public _ISCRCubeDefControllerEvents_OnChangingEventHandler m_OnChangingDelegate;
		public _ISCRCubeDefControllerEvents_OnAddingEventHandler m_OnAddingDelegate;
		public _ISCRCubeDefControllerEvents_OnRemovingEventHandler m_OnRemovingDelegate;
		public _ISCRCubeDefControllerEvents_OnMovingEventHandler m_OnMovingDelegate;
		/// <summary>
		/// Starts at zero in the constructor; nothing in this class reads or changes it.
		/// </summary>
		public int m_dwCookie;
	
		public void OnChanged(CrCubeDefTypeEnum A_1, int A_2, object A_3)
		{
			if (this.m_OnChangedDelegate != null)
			{
				this.m_OnChangedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnAdded(CrCubeDefTypeEnum A_1, int A_2, object A_3)
		{
			if (this.m_OnAddedDelegate != null)
			{
				this.m_OnAddedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnRemoved(CrCubeDefTypeEnum A_1, int A_2, object A_3)
		{
			if (this.m_OnRemovedDelegate != null)
			{
				this.m_OnRemovedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnMoved(CrCubeDefTypeEnum A_1, int A_2, int A_3, object A_4)
		{
			if (this.m_OnMovedDelegate != null)
			{
				this.m_OnMovedDelegate(A_1, A_2, A_3, A_4);
			}
		}

		public void OnChanging(
			CrCubeDefTypeEnum A_1,
			int A_2,
			object A_3,
			ref int A_4,
			ref object A_5)
		{
			// Without a delegate, A_4 and A_5 return to the caller unchanged; with one, the out
			// parameters make the handler assign both, replacing whatever the caller passed in.
			if (this.m_OnChangingDelegate != null)
			{
				this.m_OnChangingDelegate(A_1, A_2, A_3, out A_4, out A_5);
				return;
			}
		}

		public void OnAdding(
			CrCubeDefTypeEnum A_1,
			int A_2,
			object A_3,
			ref int A_4,
			ref object A_5)
		{
			if (this.m_OnAddingDelegate != null)
			{
				this.m_OnAddingDelegate(A_1, A_2, A_3, out A_4, out A_5);
				return;
			}
		}

		public void OnRemoving(CrCubeDefTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5)
		{
			if (this.m_OnRemovingDelegate != null)
			{
				this.m_OnRemovingDelegate(A_1, A_2, A_3, out A_4, out A_5);
				return;
			}
		}

		public void OnMoving(
			CrCubeDefTypeEnum A_1,
			int A_2,
			int A_3,
			object A_4,
			ref int A_5,
			ref object A_6)
		{
			if (this.m_OnMovingDelegate != null)
			{
				this.m_OnMovingDelegate(A_1, A_2, A_3, A_4, out A_5, out A_6);
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink; every delegate starts null,
		/// so each method does nothing until its field is assigned.
		/// </summary>
		internal _ISCRCubeDefControllerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnChangedDelegate = null;
			this.m_OnAddedDelegate = null;
			this.m_OnRemovedDelegate = null;
			this.m_OnMovedDelegate = null;
			this.m_OnChangingDelegate = null;
			this.m_OnAddingDelegate = null;
			this.m_OnRemovingDelegate = null;
			this.m_OnMovingDelegate = null;
		}
	}
	#endregion
}
