/*
 * Declares a managed view of the MSHTML window object so host code can call a page's window
 * members through COM. The interface is dual, so each member takes the next slot after the
 * IDispatch methods in declaration order. Moving, adding or removing a member shifts every later
 * slot, and calls then reach the wrong native method. Members that return this interface or
 * IHTMLDocument2 are typed, so callers can walk to frames, parents and the document without
 * casting.
 */
namespace AlraLios.Windows.Forms
{
	using System;
	using System.Runtime.InteropServices;
	using System.Drawing;
	using System.Collections;

	#region IHTMLWindow2
	/// <summary>
	/// set of functions necessary to work with winmode
	/// </summary>
	[ComVisible(true)]
	[Guid("332C4427-26CB-11D0-B483-00C04FD90119")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	internal interface IHTMLWindow2
	{
		/// <summary>
		/// The index travels as a VARIANT by reference, so the caller boxes a number or a frame
		/// name into an object variable. The frame comes back as an untyped object to be cast by
		/// the caller.
		/// </summary>
		object  Item       ([In, MarshalAs(UnmanagedType.Struct)]ref object pvarIndex);
		/// <summary>
		/// Counts the frames reachable through Item, so valid numeric indexes run from zero to
		/// Length minus one.
		/// </summary>
		int Length     {get ;}
			System.Object Frames { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		string DefaultStatus { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;}
		string Status { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;}
		/// <summary>
		/// Returns the timer ID to hand to ClearTimeout. Language is a VARIANT passed by reference,
		/// so even a default choice needs an object variable.
		/// </summary>
		int  SetTimeout    
			(
			[In, MarshalAs(UnmanagedType.BStr)] string expression, 
			[In] int msec, 
			[In, MarshalAs(UnmanagedType.Struct)]ref object language
			);
		/// <summary>
		/// Takes only an ID returned by SetTimeout; interval timers are cleared through
		/// ClearInterval instead.
		/// </summary>
		void ClearTimeout  ([In]int timerID);
		void Alert         ([In, MarshalAs(UnmanagedType.BStr)] string message);
		bool Confirm       ([In, MarshalAs(UnmanagedType.BStr)] string message);
		/// <summary>
		/// The answer comes back as a VARIANT rather than a string, so callers must test the
		/// returned object before casting it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object Prompt      ([In, MarshalAs(UnmanagedType.BStr)] string message,[In, MarshalAs(UnmanagedType.BStr)]  string defstr);
		System.Object Image 
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		System.Object  Location { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		System.Object  History { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
			void  Close        ();
			/// <summary>
			/// Opener gets and sets a VARIANT, so it is exchanged as a plain object rather than a
			/// typed window.
			/// </summary>
			object Opener 
			{
				[return: MarshalAs(UnmanagedType.Struct)]
				get;
				[param: In, MarshalAs(UnmanagedType.Struct)]
				set;
			}
			System.Object Navigator { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;}
		/// <summary>
		/// Parent, Self, Top and window all return this same interface, so moving through the frame
		/// hierarchy yields typed windows directly.
		/// </summary>
		IHTMLWindow2    Parent { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		/// <summary>
		/// The new window is returned already typed as this interface; replace is marshalled as a
		/// Boolean.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		IHTMLWindow2 Open   ([In, MarshalAs(UnmanagedType.BStr)]  string url, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string features, [In] bool replace);
		IHTMLWindow2 Self { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
      IHTMLWindow2 Top { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
      IHTMLWindow2 window { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
      void Navigate([In, MarshalAs(UnmanagedType.BStr)] string url);
		/// <summary>
		/// Each handler property from OnFocus to OnScroll uses two slots, a getter then a setter,
		/// and both exchange a VARIANT holding the object the page should call.
		/// </summary>
		object OnFocus 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnBlur 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnLoad 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnBeforeUnload 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnUnload 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnHelp 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnError 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnResize 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object OnScroll 
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
			/// <summary>
			/// Unlike Location, History or Navigator, which come back as plain objects, the
			/// document is already typed as IHTMLDocument2.
			/// </summary>
			IHTMLDocument2 Document { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
			System.Object Event { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		System.Collections.IEnumerator GetEnumerator ();
		/// <summary>
		/// Dialog arguments and options go as VARIANTs by reference, and the dialog's return value
		/// comes back as a VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object ShowModalDialog ([In, MarshalAs(UnmanagedType.BStr)] string dialog,[In, MarshalAs(UnmanagedType.Struct)] ref object varArgIn,[In, MarshalAs(UnmanagedType.Struct)] ref object varOptions);
		void ShowHelp ([In, MarshalAs(UnmanagedType.BStr)] string helpURL, [In, MarshalAs(UnmanagedType.Struct)] object helpArg, [In, MarshalAs(UnmanagedType.BStr)] string features);
		System.Object      Screen { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		System.Object      Option { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
		void Focus ();
		bool Closed { get;}
		void Blur ();
		void Scroll ([In] int x, [In] int y);
		System.Object      ClientInformation { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;}
      /// <summary>
      /// Returns an ID for ClearInterval, and passes expression, delay and language the same way
      /// SetTimeout does.
      /// </summary>
      int SetInterval([In, MarshalAs(UnmanagedType.BStr)] string expression,[In] int msec,[In, MarshalAs(UnmanagedType.Struct)] ref object language);
      void ClearInterval([In] int timerID);
      object OffscreenBuffering { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }
      /// <summary>
      /// Runs the code string in the named script language within this window and returns a
      /// VARIANT.
      /// </summary>
      [return: MarshalAs(UnmanagedType.Struct)]
      object ExecScript([In, MarshalAs(UnmanagedType.BStr)] string code, [In, MarshalAs(UnmanagedType.BStr)] string language);
      /// <summary>
      /// Redeclares ToString as the COM method returning a BSTR, hiding object.ToString on this
      /// interface, and it must keep this slot.
      /// </summary>
      [return: MarshalAs(UnmanagedType.BStr)]
      string ToString();
      /// <summary>
      /// In the Scroll, Move and Resize pairs, the To forms set absolute values and the By forms
      /// apply offsets from the current ones.
      /// </summary>
      void ScrollBy([In] int x, [In] int y);
      void ScrollTo([In] int x, [In] int y);
      void MoveTo([In] int x, [In] int y);
      void MoveBy([In] int x, [In] int y);
      void ResizeTo([In] int x, [In] int y);
      void ResizeBy([In] int x, [In] int y);
      /// <summary>
      /// Get-only and marshalled as IDispatch, so the host's external object arrives late-bound.
      /// </summary>
      object External { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
   }
	#endregion
} // namespace AlraLios.Windows.Forms
