/*
 * Adapts COM event interfaces to .NET delegates: each sealed helper implements one event
 * interface, and each of its interface methods passes its arguments to a matching public delegate
 * field when that field is set, otherwise doing nothing. Whoever creates a helper assigns its
 * public delegate fields and cookie; the internal constructors start each delegate as null and the
 * cookie at zero.
 */
namespace AlraLios.ReportAppServer.CommonControls {
	using System.Runtime.InteropServices;
	   
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented interface to COM, with no generated
	/// class interface, and FHidden hides the type from type-library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IItemEditEvents_SinkHelper : _IItemEditEvents {
		/// <summary>
		/// Holds a cookie that stays zero until assigned; this helper has no event methods of its
		/// own to forward.
		/// </summary>
		public int m_dwCookie;
		    
		internal _IItemEditEvents_SinkHelper() {
			m_dwCookie = 0;
		}
	}
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IRecentFilesEvents_SinkHelper : _IRecentFilesEvents {
		public _IRecentFilesEvents_OnListChangedEventHandler m_OnListChangedDelegate;
		public int m_dwCookie;
		/// <summary>
		/// Calls the subscriber only when one is attached, so a null delegate makes the callback do
		/// nothing rather than throw.
		/// </summary>
		public void OnListChanged() {
			if ((m_OnListChangedDelegate != null)) {
				m_OnListChangedDelegate();
			}
		}
		internal _IRecentFilesEvents_SinkHelper() {
			m_dwCookie = 0;
m_OnListChangedDelegate = null;
		}
	}
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ISAValueGridControlEvents_SinkHelper : _ISAValueGridControlEvents {
		public _ISAValueGridControlEvents_OnContextMenuEventHandler m_OnContextMenuDelegate;
		public _ISAValueGridControlEvents_OnSelectionChangedEventHandler m_OnSelectionChangedDelegate;
		public _ISAValueGridControlEvents_OnDoubleClickedEventHandler m_OnDoubleClickedDelegate;
		public _ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler m_OnToolbarButtonClickedDelegate;
		public _ISAValueGridControlEvents_MouseDownEventHandler m_MouseDownDelegate;
		public _ISAValueGridControlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _ISAValueGridControlEvents_MouseUpEventHandler m_MouseUpDelegate;
		public _ISAValueGridControlEvents_KeyDownEventHandler m_KeyDownDelegate;
		public _ISAValueGridControlEvents_KeyPressEventHandler m_KeyPressDelegate;
		public _ISAValueGridControlEvents_KeyUpEventHandler m_KeyUpDelegate;
		public int m_dwCookie;
		/// <summary>
		/// The caller's ref flag is passed on as out, so an attached delegate must assign it and
		/// that value replaces the caller's; with no delegate the flag keeps what the caller
		/// passed.
		/// </summary>
		public void OnContextMenu(int A_1, int A_2, CaValueGridControlContext A_3, ref bool A_4) {
			if ((m_OnContextMenuDelegate != null)) {
				m_OnContextMenuDelegate(A_1, A_2, A_3, out A_4);
			}
		}
		public void OnSelectionChanged() {
			if ((m_OnSelectionChangedDelegate != null)) {
				m_OnSelectionChangedDelegate();
			}
		}
		public void OnDoubleClicked(CaValueGridControlContext A_1) {
			if ((m_OnDoubleClickedDelegate != null)) {
				m_OnDoubleClickedDelegate(A_1);
			}
		}
		/// <summary>
		/// The flag is passed on as out, as in OnContextMenu, so it changes only when a delegate is
		/// attached.
		/// </summary>
		public void OnToolbarButtonClicked(CaValueGridToolbarButtonIDEnum A_1, ref bool A_2) {
			if ((m_OnToolbarButtonClickedDelegate != null)) {
				m_OnToolbarButtonClickedDelegate(A_1, out A_2);
			}
		}
		public void MouseDown(short A_1, short A_2, int A_3, int A_4) {
			if ((m_MouseDownDelegate != null)) {
				m_MouseDownDelegate(A_1, A_2, A_3, A_4);
			}
		}
		public void MouseMove(short A_1, short A_2, int A_3, int A_4) {
			if ((m_MouseMoveDelegate != null)) {
				m_MouseMoveDelegate(A_1, A_2, A_3, A_4);
			}
		}
		public void MouseUp(short A_1, short A_2, int A_3, int A_4) {
			if ((m_MouseUpDelegate != null)) {
				m_MouseUpDelegate(A_1, A_2, A_3, A_4);
			}
		}
		/// <summary>
		/// The key code is passed by ref so a handler can change it and the new value goes back to
		/// the COM caller; KeyPress and KeyUp do the same.
		/// </summary>
		public void KeyDown(ref short A_1, short A_2) {
			if ((m_KeyDownDelegate != null)) {
				m_KeyDownDelegate(ref A_1, A_2);
			}
		}
		public void KeyPress(ref short A_1) {
			if ((m_KeyPressDelegate != null)) {
				m_KeyPressDelegate(ref A_1);
			}
		}
		public void KeyUp(ref short A_1, short A_2) {
			if ((m_KeyUpDelegate != null)) {
				m_KeyUpDelegate(ref A_1, A_2);
			}
		}
		/// <summary>
		/// Each event method does nothing until its delegate is assigned.
		/// </summary>
		internal _ISAValueGridControlEvents_SinkHelper() {
			m_dwCookie = 0;
m_OnContextMenuDelegate = null;
m_OnSelectionChangedDelegate = null;
m_OnDoubleClickedDelegate = null;
m_OnToolbarButtonClickedDelegate = null;
m_MouseDownDelegate = null;
m_MouseMoveDelegate = null;
m_MouseUpDelegate = null;
m_KeyDownDelegate = null;
m_KeyPressDelegate = null;
m_KeyUpDelegate = null;
		}
	}
}
