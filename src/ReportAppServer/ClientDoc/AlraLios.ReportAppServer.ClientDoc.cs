/*
 * Bridges COM connection-point events for a client document to .NET delegates, and declares
 * COM-imported report classes and the integer enums they use. An event provider holds a weak
 * reference to the COM object that exposes the connection points. On the first handler it looks up
 * the event connection point. Each add creates its own sink helper, advises it with the connection
 * point and keeps it in a list together with the returned cookie. The COM source then calls the
 * sink, which forwards to the one delegate it holds. Each remove unadvises the matching sink, and
 * removing the last sink releases the connection point.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
	// Generated IDL wrapper for source interface _ISCDClientDocumentEvents

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
		System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class _ISCDClientDocumentEvents_SinkHelper : _ISCDClientDocumentEvents
	{
		// Methods

		public void PreClosing(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1,ref System.Boolean A_2)
		{
			// Every advised sink receives every event, but each sink holds only the delegate it
			// was created for, so sinks without a PreClosing handler drop the call here and leave
			// A_2 as the caller passed it.
			if( m_PreClosingDelegate != null )
			{
				// A_2 is handed on as an out argument, so the handler must assign it and cannot
				// read the incoming value; whatever it assigns flows back to the COM caller
				// through the ref parameter.
				m_PreClosingDelegate(A_1,out A_2);
				return;
			}

		}

		/// <summary>
		/// Same forwarding pattern as PreClosing, without the flag: the call reaches the handler
		/// only when this sink was created by add_OnClosing.
		/// </summary>
		public void OnClosing(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1)
		{
			if( m_OnClosingDelegate != null )
			{
				m_OnClosingDelegate(A_1);
				return;
			}

		}

		public void OnClosed(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1)
		{
			if( m_OnClosedDelegate != null )
			{
				m_OnClosedDelegate(A_1);
				return;
			}

		}

		/// <summary>
		/// PreSaving behaves like PreClosing: the handler sets the flag through out, and a sink
		/// with no PreSaving handler leaves the caller's value untouched.
		/// </summary>
		public void PreSaving(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1,ref System.Boolean A_2)
		{
			if( m_PreSavingDelegate != null )
			{
				m_PreSavingDelegate(A_1,out A_2);
				return;
			}

		}

		public void OnSaving(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1)
		{
			if( m_OnSavingDelegate != null )
			{
				m_OnSavingDelegate(A_1);
				return;
			}

		}

		public void OnSaved(AlraLios.ReportAppServer.ClientDoc.ClientDocument A_1)
		{
			if( m_OnSavedDelegate != null )
			{
				m_OnSavedDelegate(A_1);
				return;
			}

		}

		/// <summary>
		/// The int and string arrive from the COM source and are passed to the handler unchanged;
		/// this code gives them no meaning.
		/// </summary>
		public void OnPropertyChanging(System.Int32 A_1,System.String A_2)
		{
			if( m_OnPropertyChangingDelegate != null )
			{
				m_OnPropertyChangingDelegate(A_1,A_2);
				return;
			}

		}

		public void OnPropertyChanged(System.Int32 A_1,System.String A_2)
		{
			if( m_OnPropertyChangedDelegate != null )
			{
				m_OnPropertyChangedDelegate(A_1,A_2);
				return;
			}

		}

		// Constructors

		internal _ISCDClientDocumentEvents_SinkHelper()
		{
			// The cookie stays 0 until the provider stores the value returned by Advise. Only one
			// of the delegate fields below is ever set, by the add method that created the sink.
			m_dwCookie = 0;
			m_PreClosingDelegate = null;
			m_OnClosingDelegate = null;
			m_OnClosedDelegate = null;
			m_PreSavingDelegate = null;
			m_OnSavingDelegate = null;
			m_OnSavedDelegate = null;
			m_OnPropertyChangingDelegate = null;
			m_OnPropertyChangedDelegate = null;
		}

		// Fields

		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler m_PreClosingDelegate;
		/// <summary>
		/// The eight delegate fields are public so the provider can fill and compare them directly;
		/// a null field means this sink ignores that event.
		/// </summary>
		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler m_OnClosingDelegate;
		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler m_OnClosedDelegate;
		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler m_PreSavingDelegate;
		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler m_OnSavingDelegate;
		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler m_OnSavedDelegate;
		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler m_OnPropertyChangingDelegate;
		public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate;
		/// <summary>
		/// Cookie issued by IConnectionPoint.Advise for this sink; the provider passes it back to
		/// Unadvise in the remove methods and in Dispose.
		/// </summary>
		public System.Int32 m_dwCookie;
	}


	// Generated IDL wrapper for ConnectionPoint interface _ISCDClientDocumentEvents

	internal sealed class _ISCDClientDocumentEvents_EventProvider :
		AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_Event,
		System.IDisposable
	{
		// Methods

		private void Init()
		{
			// Init runs under the provider's lock only while m_ConnectionPoint is null. The
			// container is read back through the weak reference, so it must still be reachable
			// when the first handler is added.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint objTmp = null;
			System.Runtime.InteropServices.ComTypes.IConnectionPointContainer oConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)( m_wkConnectionPointContainer.Target ));
			// The interface ID is built from a fixed 16-byte array, and FindConnectionPoint looks
			// up the connection point for that interface on the container.
			System.Guid guid = new System.Guid( new System.Byte[16] { 0x0a, 0x8a, 0xdd, 0xba, 0x4d, 0x70, 0xd3, 0x11, 0x9d, 0xa3, 0x00, 0x90, 0x27, 0x41, 0xee, 0x80 } );

			oConnectionPointContainer.FindConnectionPoint(ref guid,out objTmp);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(objTmp));

			// A fresh sink list is made together with the connection point, so the two fields are
			// either both null or both set.
			m_aEventSinkHelpers = new System.Collections.ArrayList();

		}

		/// <summary>
		/// Adds a PreClosing handler. A new sink is created for each call, even when the same
		/// delegate is added twice, so two adds of one delegate produce two advised sinks and need
		/// two removes.
		/// </summary>
		public void add_PreClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				// The provider locks on itself; every add and remove method and Dispose use the
				// same monitor, so sink-list changes and connection setup never interleave.
				System.Threading.Monitor.Enter( this, ref lockTaken );

				// Lazily connects on the first handler, or again after the last handler was
				// removed or Dispose cleared the connection.
				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				// If Advise throws, the finally block still releases the lock and the sink is
				// never added to the list, so no cookie is stored for it.
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				// The delegate is stored only after Advise returns; an event arriving in between
				// reaches a sink whose fields are all null and is ignored.
				oSink.m_PreClosingDelegate = A_1;
				// The list keeps the sink, and with it the cookie, so remove and Dispose can find
				// it and unadvise it later.
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				// lockTaken guards Exit so that a failure inside Monitor.Enter does not lead to
				// releasing a lock this thread never took.
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Removes the first sink whose PreClosing delegate equals A_1; at most one sink is removed
		/// per call. Nothing happens when there are no sinks or no match.
		/// </summary>
		public void remove_PreClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				// A null list means nothing is connected, either because no handler was ever added
				// or because the last one was removed.
				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					// The loop runs only for a non-empty list and stops at the first match, so
					// removing while indexing cannot skip an element.
					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						// Delegate.Equals compares target and method, so a newly built delegate
						// for the same method and object still matches. Sinks created for other
						// events have a null field here and are skipped.
						if( oSink.m_PreClosingDelegate != null && oSink.m_PreClosingDelegate.Equals( A_1 ) == true )
						{	
							// The sink leaves the list before Unadvise, so if Unadvise throws, the
							// list no longer holds it.
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							// nCount is the size before RemoveAt. For example, with two sinks
							// nCount is 2 and the connection stays; on the next removal nCount is
							// 1, the list is now empty, and the connection point is released.
							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Leaving here keeps i from indexing past the shortened list, and
							// leaves any later duplicates of the same delegate in place.
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// OnClosing version of the add pattern: a new sink per call is advised first, and only its
		/// OnClosing field is set.
		/// </summary>
		public void add_OnClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				oSink.m_OnClosingDelegate = A_1;
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Finds and unadvises the first sink whose OnClosing delegate equals A_1, and drops the
		/// connection point when that sink was the last one.
		/// </summary>
		public void remove_OnClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if( oSink.m_OnClosingDelegate != null && oSink.m_OnClosingDelegate.Equals( A_1 ) == true )
						{	
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Registers an OnClosed handler through its own advised sink; adding the same delegate
		/// again creates another sink and another cookie.
		/// </summary>
		public void add_OnClosed(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				oSink.m_OnClosedDelegate = A_1;
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Matching uses the OnClosed field, so handlers added for other events are never removed
		/// by this method.
		/// </summary>
		public void remove_OnClosed(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if( oSink.m_OnClosedDelegate != null && oSink.m_OnClosedDelegate.Equals( A_1 ) == true )
						{	
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Registers a PreSaving handler; that handler must assign the flag its sink passes on as
		/// an out argument.
		/// </summary>
		public void add_PreSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				oSink.m_PreSavingDelegate = A_1;
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Removes one PreSaving registration per call, releasing the connection point when the
		/// list size before removal was 1.
		/// </summary>
		public void remove_PreSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if( oSink.m_PreSavingDelegate != null && oSink.m_PreSavingDelegate.Equals( A_1 ) == true )
						{	
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// OnSaving handler registration follows the same order: lock, connect if needed, advise,
		/// store the cookie, then the delegate.
		/// </summary>
		public void add_OnSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				oSink.m_OnSavingDelegate = A_1;
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Removes the first OnSaving sink equal to A_1; if none matches, the connection and list
		/// stay as they are.
		/// </summary>
		public void remove_OnSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if( oSink.m_OnSavingDelegate != null && oSink.m_OnSavingDelegate.Equals( A_1 ) == true )
						{	
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Each OnSaved handler gets its own sink, so the COM source calls as many sinks per event
		/// as there are registered handlers of any kind.
		/// </summary>
		public void add_OnSaved(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				oSink.m_OnSavedDelegate = A_1;
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Removes one OnSaved registration and unadvises it with the cookie stored when it was
		/// added.
		/// </summary>
		public void remove_OnSaved(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if( oSink.m_OnSavedDelegate != null && oSink.m_OnSavedDelegate.Equals( A_1 ) == true )
						{	
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// OnPropertyChanging registration; the handler receives the int and string exactly as the
		/// sink receives them.
		/// </summary>
		public void add_OnPropertyChanging(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				oSink.m_OnPropertyChangingDelegate = A_1;
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Removes the first sink with an equal OnPropertyChanging delegate; duplicates need one
		/// call each.
		/// </summary>
		public void remove_OnPropertyChanging(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if( oSink.m_OnPropertyChangingDelegate != null && oSink.m_OnPropertyChangingDelegate.Equals( A_1 ) == true )
						{	
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// OnPropertyChanged registration, with the same one-sink-per-handler rule as the other add
		/// methods.
		/// </summary>
		public void add_OnPropertyChanged(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler A_1)
		{
			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink;
			System.Int32 nCookie;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_ConnectionPoint == null ) Init();

				oSink = new AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper();

				nCookie = 0;
				m_ConnectionPoint.Advise( oSink, out nCookie );
				oSink.m_dwCookie = nCookie;

				oSink.m_OnPropertyChangedDelegate = A_1;
				m_aEventSinkHelpers.Add( oSink );
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// OnPropertyChanged removal; the last removal across all event kinds also clears the list,
		/// so the next add reconnects through Init.
		/// </summary>
		public void remove_OnPropertyChanged(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter( this, ref lockTaken );

				if( m_aEventSinkHelpers != null )
				{
					System.Int32 nCount = m_aEventSinkHelpers.Count;
					System.Int32 i = 0;

					if( 0 < nCount ) do
					{
						AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper oSink = (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if( oSink.m_OnPropertyChangedDelegate != null && oSink.m_OnPropertyChangedDelegate.Equals( A_1 ) == true )
						{	
							m_aEventSinkHelpers.RemoveAt( i );
							m_ConnectionPoint.Unadvise( oSink.m_dwCookie );

							if( nCount <= 1 )
							{
								if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						i++;
					} while( i < nCount);
				}
			}
			finally
			{
				if( lockTaken ) System.Threading.Monitor.Exit( this );
			}
		}

		// Constructors

		public _ISCDClientDocumentEvents_EventProvider( System.Object A_1 )
		{
			// The cast throws if A_1 does not expose IConnectionPointContainer. Keeping only a
			// weak reference, without resurrection tracking, means the provider does not keep the
			// COM object alive.
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)( A_1 ), false);
		}

		/// <summary>
		/// Disconnects every remaining sink at once, whatever event it serves, under the same lock
		/// as add and remove.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				// A null connection point means there is nothing to disconnect, so a second
				// Dispose, or one before any add, only does the steps after the lock.
				if (m_ConnectionPoint != null)
				{
					// Each stored cookie is unadvised, but the sinks keep their delegates; the
					// whole list is dropped just after.
					foreach (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// ReleaseComObject throws for objects that are not COM wrappers, hence the
					// IsComObject check.
					if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// After this call the runtime no longer runs a finalizer for this provider.
			System.GC.SuppressFinalize( this );
		}

		// Fields

		private System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Sinks currently advised, each with its cookie; null whenever m_ConnectionPoint is null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Set by Init and cleared by the last removal or by Dispose; a null value makes the next
		/// add reconnect.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	/// <summary>
	/// ComImport with extern InternalCall members means these methods have no managed body: the
	/// runtime forwards each call to the underlying COM object. Their GUIDs are fixed by the
	/// attributes.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport(),
		global::System.Runtime.InteropServices.Guid( "3D442E94-CC59-4DC8-AF8A-98AA7E681A5A" ),
		global::System.Runtime.InteropServices.ClassInterface( global::System.Runtime.InteropServices.ClassInterfaceType.None )]
	public class AdvancedReportSourceClass : global::AlraLios.ReportAppServer.Controllers.ISCRAdvancedReportSource, global::AlraLios.ReportAppServer.ClientDoc.AdvancedReportSource
	{
		/// <summary>
		/// GroupPath and recordGroupPath are marshaled as COM interface pointers and formula as a
		/// BSTR; the result comes back as an interface pointer.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		[return: global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.Interface )]
		public virtual extern global::AlraLios.ReportAppServer.Controllers.ISCRDestinationPageInfo MapRecordToPage (
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.Interface )] global::AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath,
			[global::System.Runtime.InteropServices.In] int recordKey,
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.Interface )] global::AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath recordGroupPath,
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.BStr )] string formula);

		/// <summary>
		/// Takes a single string marshaled as a BSTR; what the string holds is decided by the COM
		/// object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void loadState (
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.BStr )] string val);

		/// <summary>
		/// The returned BSTR becomes a managed string.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.BStr )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern string saveState ();

		/// <summary>
		/// The document comes back as a raw IUnknown, typed object here, so callers must cast to
		/// the interface they need.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.IUnknown )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern object GetDocument ();

		/// <summary>
		/// The key goes out as a BSTR and the value comes back as a VARIANT converted to object.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.Struct )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern object GetProperty (
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.BStr )] string key);

		/// <summary>
		/// newVal is marshaled as a VARIANT, so it must be a type COM interop can convert to one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void SetProperty (
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.BStr )] string key,
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.Struct )] object newVal);
	}

	/// <summary>
	/// The double null at the end of the string ends the list of source interfaces given to
	/// ComSourceInterfaces; the class also implements the managed event interface for those events.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport(),
		global::System.Runtime.InteropServices.Guid( "77FD48D8-A8EF-459B-A11B-97704AC071CF" ),
		global::System.Runtime.InteropServices.ClassInterface( global::System.Runtime.InteropServices.ClassInterfaceType.None ),
		global::System.Runtime.InteropServices.TypeLibType( global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden ),
		global::System.Runtime.InteropServices.ComSourceInterfaces( "AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents\0\0" )]
	public class AnalysisClientDocumentClass : global::AlraLios.ReportAppServer.ClientDoc.ISCDAnalysisClientDocument, global::AlraLios.ReportAppServer.ClientDoc.AnalysisClientDocument, AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_Event
	{
		/// <summary>
		/// Dispatch IDs 9 to 13 bind New, Open, Close, Save and SaveAs to fixed entries for
		/// late-bound callers.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId( 9 )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void New ();

		/// <summary>
		/// DocumentPath travels by reference as a VARIANT; Options is optional and defaults to 0
		/// when omitted.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId( 10 )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void Open (
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.Struct )] ref object DocumentPath,
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue( 0 )] int Options);

		[global::System.Runtime.InteropServices.DispId( 11 )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void Close ();

		[global::System.Runtime.InteropServices.DispId( 12 )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void Save ();

		/// <summary>
		/// DisplayName is a BSTR, ParentFolderPath a VARIANT by reference, and Options defaults to
		/// 0 when omitted.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId( 13 )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void SaveAs (
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.BStr )] string DisplayName,
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.Struct )] ref object ParentFolderPath,
			[global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue( 0 )] int Options);

		/// <summary>
		/// The five reserved members are hidden from type-library browsers but still bound to the
		/// dispatch IDs given.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId( 1610743831 )]
		[global::System.Runtime.InteropServices.TypeLibFunc( global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void reserved5 ();

		[global::System.Runtime.InteropServices.DispId( 1610743832 )]
		[global::System.Runtime.InteropServices.TypeLibFunc( global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void reserved4 ();

		[global::System.Runtime.InteropServices.DispId( 1610743833 )]
		[global::System.Runtime.InteropServices.TypeLibFunc( global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void reserved3 ();

		[global::System.Runtime.InteropServices.DispId( 1610743834 )]
		[global::System.Runtime.InteropServices.TypeLibFunc( global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void reserved2 ();

		[global::System.Runtime.InteropServices.DispId( 1610743835 )]
		[global::System.Runtime.InteropServices.TypeLibFunc( global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden )]
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall )]
		public virtual extern void reserved1 ();
	}

	// Generated IDL wrapper for enums

	[System.Runtime.InteropServices.Guid( "50A042B1-E687-11D4-9E43-00902741EE80" )]
	public enum CdClientDocErrorCodeEnum : int
	{
		/// <summary>
		/// Values are negative because the high bit of the int is set. cdErrNotSupported stands
		/// apart; the other 18 run consecutively from -2147215359 to -2147215342, a span of 17.
		/// </summary>
		cdErrNotSupported = -2147467231,
		cdErrFileExists = -2147215359,
		cdErrInvalidFilePath = -2147215358,
		cdErrInternal = -2147215357,
		/// <summary>
		/// Members marked FHidden are hidden only from type-library browsers and remain valid
		/// values.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar( System.Runtime.InteropServices.TypeLibVarFlags.FHidden )]
		cdErrFileNotOpened = -2147215356,
		cdErrFileAlreadyOpen = -2147215355,
		cdErrLicenseLimitExceeded = -2147215354,
		[System.Runtime.InteropServices.TypeLibVar( System.Runtime.InteropServices.TypeLibVarFlags.FHidden )]
		cdErrBuildCube = -2147215353,
		[System.Runtime.InteropServices.TypeLibVar( System.Runtime.InteropServices.TypeLibVarFlags.FHidden )]
		cdErrSessionInitialized = -2147215352,
		[System.Runtime.InteropServices.TypeLibVar( System.Runtime.InteropServices.TypeLibVarFlags.FHidden )]
		cdErrSessionNotInitialized = -2147215351,
		cdErrChangeIdentity = -2147215350,
		cdErrDocNotReady = -2147215349,
		cdErrDocAlreadyOpened = -2147215348,
		cdErrDocNotCreated = -2147215347,
		cdErrChangeServer = -2147215346,
		cdErrDocIsReadOnly = -2147215345,
		cdErrInvalidExportOptions = -2147215344,
		cdErrUnsupportedOperation = -2147215343,
		cdErrRptrDisabled = -2147215342,
	}

	[System.Runtime.InteropServices.Guid( "D2349C81-09C3-11D4-9DFA-00902741EE80" )]
	public enum CdClientDocumentSaveAsOptionsEnum : int
	{
		/// <summary>
		/// 1 is the only visible option.
		/// </summary>
		cdClientDocumentSaveAsOverwriteExisting = 1,
		/// <summary>
		/// 65535 has all 16 low bits set, so it also includes the bit of the value 1.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar( System.Runtime.InteropServices.TypeLibVarFlags.FHidden )]
		cdClientDocumentSaveAsLastOptions = 65535,
	}

	[System.Runtime.InteropServices.TypeLibType( System.Runtime.InteropServices.TypeLibTypeFlags.FHidden ),
		System.Runtime.InteropServices.Guid( "8F2AC45C-6D55-11D3-9DA2-00902741EE80" )]
	public enum CdErrorReportModeEnum : int
	{
		/// <summary>
		/// Each value is a distinct bit, so modes can be combined with OR; for example, 1 | 4 gives
		/// 5, which matches no single member.
		/// </summary>
		cdErrorReportModeWithUI = 1,
		cdErrorReportModeNTEventLog = 2,
		cdErrorReportModeLogFile = 4,
	}

	[System.Runtime.InteropServices.TypeLibType( System.Runtime.InteropServices.TypeLibTypeFlags.FHidden ),
		System.Runtime.InteropServices.Guid( "8F2AC457-6D55-11D3-9DA2-00902741EE80" )]
	public enum CdErrorReportOptionsEnum : int
	{
		/// <summary>
		/// Values are single bits from 1 to 64, so a combination such as cdErrorReportError |
		/// cdErrorReportOK gives 9 and can be split again bit by bit.
		/// </summary>
		cdErrorReportError = 1,
		cdErrorReportWarning = 2,
		cdErrorReportMessage = 4,
		cdErrorReportOK = 8,
		cdErrorReportCancel = 16,
		cdErrorReportYes = 32,
		cdErrorReportNo = 64,
	}

	[System.Runtime.InteropServices.TypeLibType( System.Runtime.InteropServices.TypeLibTypeFlags.FHidden ),
		System.Runtime.InteropServices.Guid( "CBDF1E87-8CDB-11D3-9DB5-00902741EE80" )]
	public enum CdErrorReportReturnEnum : int
	{
		/// <summary>
		/// Unlike the two enums above, these values are not bits: 6 and 7 follow a gap after 2, so
		/// they should be compared for equality, not combined.
		/// </summary>
		cdErrorReportReturnNull = 0,
		cdErrorReportReturnOK = 1,
		cdErrorReportReturnCancel = 2,
		cdErrorReportReturnYes = 6,
		cdErrorReportReturnNo = 7,
	}
}
