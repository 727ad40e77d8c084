using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.CommonControls { 
	//*********************************************************************
	//	_CrystalGridEvents_SinkHelper
	//	This sink helper class is used to sink events on _CrystalGridEvents
	//	It has a member delegate for each event
	//*********************************************************************
	/// <summary>
	/// Helper class for _CrystalGridEvents event sink
	/// </summary>
	[
	TypeLibType(TypeLibTypeFlags.FHidden),
	ClassInterface(ClassInterfaceType.None)
	]
	public sealed class _CrystalGridEvents_SinkHelper : _CrystalGridEvents 
	{
		/// <summary>
		/// delegate for _CrystalGridEvents.RequestDeferredValue
		/// </summary>
		public _CrystalGridEvents_RequestDeferredValueEventHandler m_RequestDeferredValueDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.DrawCell
		/// </summary>
		public _CrystalGridEvents_DrawCellEventHandler m_DrawCellDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.CellNotify
		/// </summary>
		public _CrystalGridEvents_CellNotifyEventHandler m_CellNotifyDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.PaintingNotify
		/// </summary>
		public _CrystalGridEvents_PaintingNotifyEventHandler m_PaintingNotifyDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.SelectNotify
		/// </summary>
		public _CrystalGridEvents_SelectNotifyEventHandler m_SelectNotifyDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.FocusNotify
		/// </summary>
		public _CrystalGridEvents_FocusNotifyEventHandler m_FocusNotifyDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.ScrollNotify
		/// </summary>
		public _CrystalGridEvents_ScrollNotifyEventHandler m_ScrollNotifyDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.CellDimensionChanged
		/// </summary>
		public _CrystalGridEvents_CellDimensionChangedEventHandler m_CellDimensionChangedDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.MouseDown
		/// </summary>
		public _CrystalGridEvents_MouseDownEventHandler m_MouseDownDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.MouseMove
		/// </summary>
		public _CrystalGridEvents_MouseMoveEventHandler m_MouseMoveDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.MouseUp
		/// </summary>
		public _CrystalGridEvents_MouseUpEventHandler m_MouseUpDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.KeyPress
		/// </summary>
		public _CrystalGridEvents_KeyPressEventHandler m_KeyPressDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.KeyUp
		/// </summary>
		public _CrystalGridEvents_KeyUpEventHandler m_KeyUpDelegate = null;
		/// <summary>
		/// delegate for _CrystalGridEvents.KeyDown
		/// </summary>
		public _CrystalGridEvents_KeyDownEventHandler m_KeyDownDelegate = null;
		/// <summary>
		/// connection cookie
		/// </summary>
		public int m_dwCookie = 0;

		/// <summary>
		/// constructor
		/// </summary>
		internal _CrystalGridEvents_SinkHelper()
		{
		} //_CrystalGridEvents_SinkHelper

		//*********************************************************************
		//_CrystalGridEvents.RequestDeferredValue 
		//implementation of _CrystalGridEvents.RequestDeferredValue 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.RequestDeferredValue 
		/// </summary>
		public void RequestDeferredValue(int A_1, int A_2, ref  object A_3)
		{
			// Reads the field once for the check and again for the call, so another thread
			// clearing the field between the two steps would cause a null call. Copy the delegate
			// to a local first if handlers can be detached while events fire.
			if (m_RequestDeferredValueDelegate != null)
			{
				// A_3 is passed by reference, so a value the handler writes into it goes back to
				// the grid through the event call. With no handler set, A_3 goes back as the grid
				// sent it.
				m_RequestDeferredValueDelegate( A_1,  A_2,  ref  A_3);
				// This return only ends the method early; the method would end here without it.
				// Each event method uses the same check-call-return shape, so a new event can copy
				// it.
				return;
			} // if
		} // _CrystalGridEvents.RequestDeferredValue


		//*********************************************************************
		//_CrystalGridEvents.DrawCell 
		//implementation of _CrystalGridEvents.DrawCell 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.DrawCell 
		/// </summary>
		public void DrawCell(int A_1, int A_2, int A_3, int A_4, int A_5, int A_6, int A_7, int A_8, ref  bool A_9)
		{
			if (m_DrawCellDelegate != null)
			{
				// A_9 is the only by-reference argument, so it is the one value the handler can
				// send back to the grid. With no handler attached, it keeps the value the grid
				// sent.
				m_DrawCellDelegate( A_1,  A_2,  A_3,  A_4,  A_5,  A_6,  A_7,  A_8,  ref  A_9);
				return;
			} // if
		} // _CrystalGridEvents.DrawCell


		//*********************************************************************
		//_CrystalGridEvents.CellNotify 
		//implementation of _CrystalGridEvents.CellNotify 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.CellNotify 
		/// </summary>
		public void CellNotify(int A_1, int A_2, int A_3, ref  bool A_4)
		{
			if (m_CellNotifyDelegate != null)
			{
				// A_4 is by reference, so the handler's value for it goes back to the grid. The
				// three int arguments are passed by value, and changing them in the handler has no
				// effect outside it.
				m_CellNotifyDelegate( A_1,  A_2,  A_3,  ref  A_4);
				return;
			} // if
		} // _CrystalGridEvents.CellNotify


		//*********************************************************************
		//_CrystalGridEvents.PaintingNotify 
		//implementation of _CrystalGridEvents.PaintingNotify 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.PaintingNotify 
		/// </summary>
		public void PaintingNotify(bool A_1)
		{
			if (m_PaintingNotifyDelegate != null)
			{
				// The sink only forwards events. With no delegate set the call returns at once and
				// does nothing, so the grid can fire any event whether or not a handler is
				// attached.
				m_PaintingNotifyDelegate( A_1);
				return;
			} // if
		} // _CrystalGridEvents.PaintingNotify


		//*********************************************************************
		//_CrystalGridEvents.SelectNotify 
		//implementation of _CrystalGridEvents.SelectNotify 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.SelectNotify 
		/// </summary>
		public void SelectNotify(int A_1, int A_2, int A_3, int A_4, bool A_5)
		{
			if (m_SelectNotifyDelegate != null)
			{
				// SelectNotify takes only by-value arguments, so nothing the handler does reaches
				// the grid through the call. The same holds for FocusNotify, ScrollNotify,
				// CellDimensionChanged and the mouse events.
				m_SelectNotifyDelegate( A_1,  A_2,  A_3,  A_4,  A_5);
				return;
			} // if
		} // _CrystalGridEvents.SelectNotify


		//*********************************************************************
		//_CrystalGridEvents.FocusNotify 
		//implementation of _CrystalGridEvents.FocusNotify 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.FocusNotify 
		/// </summary>
		public void FocusNotify(int A_1, int A_2, bool A_3)
		{
			if (m_FocusNotifyDelegate != null)
			{
				m_FocusNotifyDelegate( A_1,  A_2,  A_3);
				return;
			} // if
		} // _CrystalGridEvents.FocusNotify


		//*********************************************************************
		//_CrystalGridEvents.ScrollNotify 
		//implementation of _CrystalGridEvents.ScrollNotify 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.ScrollNotify 
		/// </summary>
		public void ScrollNotify(int A_1, int A_2, int A_3)
		{
			if (m_ScrollNotifyDelegate != null)
			{
				m_ScrollNotifyDelegate( A_1,  A_2,  A_3);
				return;
			} // if
		} // _CrystalGridEvents.ScrollNotify


		//*********************************************************************
		//_CrystalGridEvents.CellDimensionChanged 
		//implementation of _CrystalGridEvents.CellDimensionChanged 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.CellDimensionChanged 
		/// </summary>
		public void CellDimensionChanged(int A_1, int A_2, int A_3)
		{
			if (m_CellDimensionChangedDelegate != null)
			{
				m_CellDimensionChangedDelegate( A_1,  A_2,  A_3);
				return;
			} // if
		} // _CrystalGridEvents.CellDimensionChanged


		//*********************************************************************
		//_CrystalGridEvents.MouseDown 
		//implementation of _CrystalGridEvents.MouseDown 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.MouseDown 
		/// </summary>
		public void MouseDown(short A_1, short A_2, int A_3, int A_4)
		{
			if (m_MouseDownDelegate != null)
			{
				// The mouse events pass A_1 and A_2 as short and A_3 and A_4 as int. Each must
				// match the delegate's parameter types, or the call will not compile.
				m_MouseDownDelegate( A_1,  A_2,  A_3,  A_4);
				return;
			} // if
		} // _CrystalGridEvents.MouseDown


		//*********************************************************************
		//_CrystalGridEvents.MouseMove 
		//implementation of _CrystalGridEvents.MouseMove 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.MouseMove 
		/// </summary>
		public void MouseMove(short A_1, short A_2, int A_3, int A_4)
		{
			if (m_MouseMoveDelegate != null)
			{
				m_MouseMoveDelegate( A_1,  A_2,  A_3,  A_4);
				return;
			} // if
		} // _CrystalGridEvents.MouseMove


		//*********************************************************************
		//_CrystalGridEvents.MouseUp 
		//implementation of _CrystalGridEvents.MouseUp 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.MouseUp 
		/// </summary>
		public void MouseUp(short A_1, short A_2, int A_3, int A_4)
		{
			if (m_MouseUpDelegate != null)
			{
				m_MouseUpDelegate( A_1,  A_2,  A_3,  A_4);
				return;
			} // if
		} // _CrystalGridEvents.MouseUp


		//*********************************************************************
		//_CrystalGridEvents.KeyPress 
		//implementation of _CrystalGridEvents.KeyPress 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.KeyPress 
		/// </summary>
		public void KeyPress(ref  short A_1)
		{
			if (m_KeyPressDelegate != null)
			{
				// A_1 is by reference, so the handler can replace the key value the grid passed
				// in. If no handler is set, the grid gets its own value back unchanged.
				m_KeyPressDelegate( ref  A_1);
				return;
			} // if
		} // _CrystalGridEvents.KeyPress


		//*********************************************************************
		//_CrystalGridEvents.KeyUp 
		//implementation of _CrystalGridEvents.KeyUp 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.KeyUp 
		/// </summary>
		public void KeyUp(ref  short A_1, short A_2)
		{
			if (m_KeyUpDelegate != null)
			{
				// Only A_1 is by reference here, so a change to A_2 in the handler is lost. A
				// change to A_1 goes back to the grid.
				m_KeyUpDelegate( ref  A_1,  A_2);
				return;
			} // if
		} // _CrystalGridEvents.KeyUp


		//*********************************************************************
		//_CrystalGridEvents.KeyDown 
		//implementation of _CrystalGridEvents.KeyDown 
		//*********************************************************************
		/// <summary>
		/// implementation of _CrystalGridEvents.KeyDown 
		/// </summary>
		public void KeyDown(short A_1, short A_2, ref  bool A_3)
		{
			if (m_KeyDownDelegate != null)
			{
				// The handler takes A_3 as an out parameter, so it must assign a value, and
				// whatever it assigns replaces the bool the grid passed in. The incoming value of
				// A_3 never reaches the handler.
				m_KeyDownDelegate( A_1,  A_2, out  A_3);
				return;
			} // if
		} // _CrystalGridEvents.KeyDown
	} //_CrystalGridEvents_SinkHelper
} //namespace AlraLios.ReportAppServer.CommonControls
