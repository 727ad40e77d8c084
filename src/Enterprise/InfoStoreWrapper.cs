using System;
using System.Security.Permissions;


namespace AlraLios.Enterprise
{
	using AlraLios.Enterprise.Internal;

    /// <summary>
    /// An automation object that configures the InfoStore service and allows customers 
    /// to add, query, modify, and remove enterprise objects through the Commit methods.
    /// </summary>
	public partial class InfoStore : MarshalByRefObject, IDisposable, ISInfoStore
	{
		private AlraLios.Enterprise.Internal.ISInfoStore m_Impl;
		///<summary>
		///Returns a new wrapper around the same underlying COM object.
		///</summary> 
		public ISInfoStore Interface
		{
			get 
			{
			  // GetIUnknownForObject adds a reference to the IUnknown. The Release below balances
			  // it once the typed object has been obtained, so the pointer itself holds no
			  // reference after this getter returns.
			  IntPtr pObj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( m_Impl );
			  object CSObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pObj, m_Impl.GetType()) : m_Impl);
			  System.Runtime.InteropServices.Marshal.Release( pObj );
			  // Every read builds a new managed wrapper with its own finalizer and Dispose. The
			  // caller should dispose it separately from this instance.
			  return new AlraLios.Enterprise.InfoStore( (AlraLios.Enterprise.Internal.ISInfoStore) CSObj );
			}
		}
		
		/// <summary>
		/// The link demand for full trust is checked against the immediate caller when that caller
		/// is compiled. These getters hand out the raw COM object without the disposed check the
		/// wrapper methods make.
		/// </summary>
		public Internal.InfoStore     COM_CLASS                   { [ReflectionPermission(SecurityAction.LinkDemand,Flags=ReflectionPermissionFlag.NoFlags),PermissionSet(SecurityAction.LinkDemand,Name="FullTrust")] get { return (Internal.InfoStore)      m_Impl; } }
		public Internal.ISInfoStore   COM_INTERFACE               { [ReflectionPermission(SecurityAction.LinkDemand,Flags=ReflectionPermissionFlag.NoFlags),PermissionSet(SecurityAction.LinkDemand,Name="FullTrust")] get { return (Internal.ISInfoStore)	  m_Impl; } }

		public InfoStore(EnterpriseService existingObject)
		{
			IntPtr pObj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( existingObject.COM_INTERFACE );
			object CSObj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pObj, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release( pObj );
			// The cast asks the COM object for the internal ISInfoStore interface and throws
			// InvalidCastException if the service object does not support it. existingObject must
			// not be null, or the first line throws NullReferenceException.
			m_Impl = (AlraLios.Enterprise.Internal.ISInfoStore) CSObj;
		} 

		/// <summary>
		/// Each conversion builds a new wrapper around a retyped copy of the service's COM
		/// interface, so dispose the result when done.
		/// </summary>
		public static explicit operator AlraLios.Enterprise.InfoStore( EnterpriseService existingObject)
		{
			return new AlraLios.Enterprise.InfoStore( existingObject );
		}

		/// <summary>
		/// Takes impl as it is, without a null check or a new reference, and Dispose or the
		/// finalizer later releases it with ReleaseComObject. A null impl makes every checked
		/// member throw ObjectDisposedException, as if the wrapper had been disposed.
		/// </summary>
		internal InfoStore( AlraLios.Enterprise.Internal.ISInfoStore impl )
		{
			m_Impl = impl;
		}

		public InfoStore( ISInfoStore impl )
		{
			// Only an InfoStore of this class is accepted. Any other ISInfoStore implementation
			// throws InvalidCastException, and null throws NullReferenceException. This wrapper
			// takes its own reference to the COM object, so Dispose on either wrapper releases
			// only that wrapper's reference.
			AlraLios.Enterprise.Internal.ISInfoStore source = (AlraLios.Enterprise.Internal.ISInfoStore)((InfoStore)impl).COM_INTERFACE;
			IntPtr pObj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( source );
			object CSObj = ( System.Runtime.InteropServices.Marshal.IsComObject( source ) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( pObj, source.GetType() ) : source );
			System.Runtime.InteropServices.Marshal.Release( pObj );
			m_Impl = (AlraLios.Enterprise.Internal.ISInfoStore) CSObj;
		}
		/// <summary>
		/// Runs on the finalizer thread only when Dispose was never called. Dispose then releases
		/// the COM object from that thread.
		/// </summary>
		~InfoStore()
		{
			Dispose();			
		}
		
		public virtual void Dispose()
		{
			// The null check means a repeated Dispose does nothing except suppress finalization
			// again. After Dispose, the members that check m_Impl throw ObjectDisposedException,
			// COM_CLASS and COM_INTERFACE return null, and Interface throws when it tries to get
			// the IUnknown of null.
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); 
				m_Impl   = null;
			}
			// Suppressing finalization after an explicit Dispose keeps the finalizer from running
			// Dispose a second time.
			GC.SuppressFinalize( this );
		}
		
        /// <summary>Queries the Enterprise system for given objects</summary>
        ///
        /// <remarks>
        /// This query method will retrieve
        /// objects from the Enterprise database exactly as specified in the parameter. 
        /// 
        /// For more information about query strings, see "Querying the CMS for Objects" within 
        /// the SDK Developer Guide.
        /// 
        ///  <para>Query strings use Structured Query Language, or SQL. 
        ///  The structure of an SQL query string is:</para>
        ///  <para>SELECT<object_property_list><keyword FROM '<kind_of_object>'
        ///  <optional_keywords></para>
        ///  <para>where:</para>
        ///  <para>v<object_property_list&gt; is a comma-separated list of one or more object properties.</para>
        ///  <para>v<kind_of_object&gt; is an object kind name, which must be enclosed in straight quotes.</para>
        ///  <para>w<optional_keywords&gt; are optional keywords described in the following table:</para>
        ///  
		/// <names>
        ///   <c>WHERE</c>			  Similar to the SQL "WHERE", used to restrict the range of the query based on the values of the object properties.
        ///
        ///   <c>JOIN</c>			  Used to join components within 1 object.
        ///   <c>REFERSTO</c>         Similar to the SQL "JOIN", used to span the query into related objects.
        ///
        ///   <c>ORDER BY</c>         Similar to the SQL "ORDER BY", used to re-order the result set of the query alphabetically or numerically, in ascending or descending order of the object property identified after the keyword.
        ///   
        ///   <c>TOP</c>              Similar to the first phrase in the SQL "GROUP BY", used to group the results of the query given a unique key.
        ///   <c>BOTTOM</c>           Similar to the SQL "HAVING", used to limit the number of objects returned in the result set.
        ///
        ///   <c>MAX</c>              Similar to the SQL "MAX", used to group the results of the query given a unique key, and then limit the result set to 1 object, the one with the highest value in that field.
        ///   <c>MIN</c>              Similar to the SQL "MIN", used to group the results of the query given a unique key, but to limit the result set to the object with the lowest value in that field.
        /// </names>
        /// <para>Results from queries are returned in an 
        /// <see cref="InfoObjects">InfoObjects</see> element, which is a type-safe list 
        /// used to store <see cref="InfoObject">InfoObject</see>s.</para>
        /// 
		/// <para>For example, in one step, the code to get a list of objects looks like the following:</para>
		/// <code>InfoObjects infoObjects = infoStore.Query("SELECT * FROM CI_INFOOBJECTS 
		///  WHERE SI_NAME = 'Report1' or SI_NAME = 'Report2' ORDER BY SI_OWNER DESC");</code>
		/// 
		/// <para>However, you may want to examine the InfoObject returned from your query,
		/// for example, to determine what type of InfoObject it is. To get the type of
		/// the objects you requested, you restrict the query to a specific  object kind
		/// that you know represents the InfoObject in the database. This time, you do two
		/// things: first, call the GetProperty method to determine what kind of object
		/// you just retrieved, and second, modify the query to specify the kind of object
		/// you want to retrieve.</para>
		/// <code> // Retrieving a list of reports so you can do some operation with them later.
		/// // for this case they are all reports.
		/// InfoObjects reportList = infoStore.Query("SELECT * FROM CI_INFOOBJECT 
		///		WHERE SI_NAME = 'Report1' or SI_NAME = 'Report2' ORDER BY SI_OWNER DESC");
		/// </code>
        /// </remarks>
		public InfoObjects Query(String query) 
		{
			Internal.ISInfoObjects obj; //local pointer to an infoobjects instance
			bool pushedIn = (m_Impl == null);
			if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
			obj = m_Impl.Query(query);
			// Reading m_Impl again after the call keeps this wrapper reachable until the COM call
			// has returned. Without it, the finalizer could run Dispose and release the COM object
			// in the middle of the call. Every member that calls m_Impl ends with this line for
			// the same reason.
			GC.KeepAlive(m_Impl);
			// A null result from the COM call is passed on as null, not as an empty collection, so
			// callers must check for it. The other factory methods and properties follow the same
			// rule.
			bool pushedIn2 = (obj == null);
			if (pushedIn2) return null;
			return new InfoObjects( (AlraLios.Enterprise.Internal.ISInfoObjects)obj );
		} 
		
        /// <summary>Adds, updates, or deletes an object in the management server 
        /// with the inputed infoObjects collection.</summary>
        /// <remarks>
        /// <para>Calling the InfoStore.Commit method can perform three different operations:</para>
        /// <list type="bullet">
        /// <item><description>Adding a new object, calling Commit with an InfoObject that 
        /// has no versionID, Get, or Put.</description></item>
        /// <item><description>Modifying an existing object by calling Commit and modifying 
        /// any read/write properties.</description></item>
        /// <item><description>Deleting an existing object, calling Commit and using the Delete 
        /// method with the InfoObject collection argument before calling Commit.</description></item>
        /// </list>
        /// </remarks>
		public void Commit( InfoObjects infoObjects)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
			// infoObjects must not be null. Reading COM_CLASS on null throws
			// NullReferenceException before anything reaches the server. The same holds for
			// Schedule, CommitBatch, SendTo, DeliverToInbox and UnlockNow.
			m_Impl.Commit(infoObjects.COM_CLASS); 
			GC.KeepAlive(m_Impl);
		}
		
        /// <summary>
        /// Schedules objects to run with the current action immediately.
        /// </summary>
        ///
        /// <remarks>
        /// This method is used to schedule objects running immediately. To specify a later 
        /// time, use the <see cref="InfoObject.Properties">Properties</see> 
        /// method of the <see cref="InfoObject">InfoObject</see> class to set the NextRun 
        /// property. 
        /// </remarks>
        /// 
        /// <param name="infoObjects">An InfoObjects element containing the objects to be scheduled.</param>
		public void Schedule( InfoObjects infoObjects)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
			m_Impl.Schedule(infoObjects.COM_CLASS); 
			GC.KeepAlive(m_Impl);
		}
		
		/// <summary>
		/// Creates an empty InfoObjects element.
		/// </summary>
		///
		/// <returns>An InfoObjects element.</returns>		
		public InfoObjects NewInfoObjectCollection() 
		{
			Internal.ISInfoObjects obj; //local pointer to an InfoObjectCollection instance
			bool pushedIn = (m_Impl == null);
			if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
			obj = m_Impl.NewInfoObjectCollection();
			GC.KeepAlive(m_Impl);
			bool pushedIn2 = (obj == null);
			if (pushedIn2) return null;
			return new InfoObjects( (AlraLios.Enterprise.Internal.ISInfoObjects)obj );
		} 
		
		public Properties NewPropertyCollection(String reserved) 
		{
			Internal.ISProperties obj; //local pointer to an InfoProperties instance
			bool pushedIn = (m_Impl == null);
			if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
			obj = m_Impl.NewPropertyCollection(reserved);
			GC.KeepAlive(m_Impl);
			bool pushedIn2 = (obj == null);
			if (pushedIn2) return null;
			return new Properties( (AlraLios.Enterprise.Internal.ISProperties)obj );
		} 
		
		public Properties NewPropertyCollection () 
		{
			Internal.ISProperties obj; //local pointer to an InfoProperties instance
			bool pushedIn = (m_Impl == null);
			if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
			// Behaves the same as NewPropertyCollection(String) when that overload is given an
			// empty reserved argument.
			obj = m_Impl.NewPropertyCollection("");
			GC.KeepAlive(m_Impl);
			bool pushedIn2 = (obj == null);
			if (pushedIn2) return null;
			return new Properties( (AlraLios.Enterprise.Internal.ISProperties)obj );
		} 
		
		public EnterpriseSession EnterpriseSession 
		{
			get 
			{
				Internal.ISEnterpriseSession obj; //local pointer to a Session instance
				bool pushedIn = (m_Impl == null);
				if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
				obj = m_Impl.EnterpriseSession; 
				GC.KeepAlive(m_Impl);
				bool pushedIn2 = (obj == null);
				if (pushedIn2) return null;
				// Each read of this property wraps the returned COM object anew, so two reads
				// never return the same reference. PluginManager and DerivedKeys behave the same
				// way.
				return new EnterpriseSession( (AlraLios.Enterprise.Internal.ISEnterpriseSession)obj );
			}
		} 
		
		public PluginManager PluginManager 
		{
			get 
			{
				Internal.ISPluginManager obj; //local pointer to a PluginManager instance
				bool pushedIn = (m_Impl == null);
				if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
				obj = m_Impl.PluginManager; 
				GC.KeepAlive(m_Impl);
				bool pushedIn2 = (obj == null);
				if (pushedIn2) return null;
				return new PluginManager( (AlraLios.Enterprise.Internal.ISPluginManager)obj );
			}
		} 
		
		public void CommitBatch(InfoObjects pISICol)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
			m_Impl.CommitBatch(pISICol.COM_CLASS); 
			GC.KeepAlive(m_Impl);
		}
		
		public int GetLastFailedObjectID()
		{
			if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
			int id = m_Impl.GetLastFailedObjectID();
			GC.KeepAlive(m_Impl);
			return id;
		}
		
		public void SendTo(InfoObjects infoObjects)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
			m_Impl.SendTo(infoObjects.COM_CLASS); 
			GC.KeepAlive(m_Impl);
		}
		
		public void DeliverToInbox(InfoObjects infoObjects)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
			m_Impl.DeliverToInbox(infoObjects.COM_CLASS); 
			GC.KeepAlive(m_Impl);
		}
		
		public int SessionFolderID 
		{
			get 
			{
				if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
				int result = m_Impl.SessionFolderID; 
				GC.KeepAlive(m_Impl);
				return result;				
			}
		} 

		/// <summary>
        /// Releases all reference locks from an object, even for reference locks acquired by a different process or user.
		/// </summary>
		///
        /// <remarks>
        /// This method unlocks an object, if the object is already locked.If UnlockNow is called 
        /// on an object that has been locked 5 times, all 5 locks will be removed. In other words, 
        /// this method removes all "hard" locks on an object.
        /// </remarks>
        ///
        /// <param name="pInfoObjects">An InfoObjects element containing the object to unlock now.</param>
		public void UnlockNow (InfoObjects pInfoObjects)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException( this.GetType().ToString() );
			m_Impl.UnlockNow(pInfoObjects.COM_CLASS); 
			GC.KeepAlive(m_Impl);
		}
		
        /// <summary>Queries the Enterprise system with a list of query strings contained in a 
        /// string array for given objects.</summary>
        ///
        /// <remarks>
        /// This query method retrieves objects from the Enterprise system exactly as specified in its parameters.</remarks>
        ///
        /// <param name="bstrStringArray">A string array of queries.</param>
        ///
        /// <returns>An InfoObjectsCollections class.</returns>
		/// <seealso cref="Query"/>
		public InfoObjectsCollections BatchQuery(Object bstrStringArray)
		{
			Internal.ISInfoObjectsCollection obj; //local pointer to an infoobjects instance
			bool pushedIn = (m_Impl == null);
			if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
			// The argument is passed through untouched and is marshalled by COM interop. Nothing
			// here checks that it is a string array, so a wrong type fails only inside the COM
			// call.
			obj = m_Impl.BatchQuery(bstrStringArray);
			GC.KeepAlive(m_Impl);
			bool pushedIn2 = (obj == null);
			if (pushedIn2) return null;
			return new InfoObjectsCollections( (AlraLios.Enterprise.Internal.ISInfoObjectsCollection)obj );
		} 

        /// <summary>Gets the derived keys as an InfoObjects collection</summary>
		public InfoObjects DerivedKeys 
		{
			get 
			{
				Internal.ISInfoObjects obj; //local pointer to an infoobjects instance
				bool pushedIn = (m_Impl == null);
				if (pushedIn) throw new System.ObjectDisposedException( this.GetType().ToString() );
				obj = m_Impl.DerivedKeys; 
				GC.KeepAlive(m_Impl);
				bool pushedIn2 = (obj == null);
				if (pushedIn2) return null;
				return new InfoObjects( (AlraLios.Enterprise.Internal.ISInfoObjects)obj );
			}
		}

        /// <summary>
        /// These are kind names as strings. Field names and values differ in places: TEXT holds
        /// "Txt" and MANAGED_DEST holds "Managed", so compare against the value, exactly as cased.
        /// The fields are static but neither const nor readonly, so an assignment anywhere changes
        /// them for the whole application domain.
        /// </summary>
        public struct CeKind
        {
            public static string CONNECTION                        = "Connection";
            public static string EVENT                             = "Event";
            public static string EXCEL                             = "Excel";
            public static string XCELSIUS                          = "Xcelsius";
            public static string FLASH                             = "Flash";
            public static string FAVORITESF                        = "FavoritesFolder";
            public static string FOLDER                            = "Folder";
            public static string LICENSEKEY                        = "LicenseKey";
            public static string PDF                               = "Pdf";
            public static string RALTANIX                    = "RaltaNix";
            public static string RTF                               = "Rtf";
            public static string SERVER                            = "Server";
            public static string SERVERGROUP                       = "ServerGroup";
            public static string SHORTCUT                          = "Shortcut";
            public static string AGNOSTIC                          = "Agnostic";
            public static string TEXT                              = "Txt";
            public static string USER                              = "User";
            public static string USERGROUP                         = "UserGroup";
            public static string WORD                              = "Word";
            public static string OBJECTPACKAGE                     = "ObjectPackage";
            public static string CALENDAR                          = "Calendar";
            public static string POWERPOINT                        = "Powerpoint";
            public static string HYPERLINK                         = "Hyperlink";
            public static string PROGRAM                           = "Program";
            
            public static string INFOVIEW                          = "InfoView";
            public static string APPFOUNDATION                     = "AppFoundation";
            public static string DESIGNER                          = "Designer";
            public static string WEBINTELLIGENCE                   = "WebIntelligence";
            
            public static string CATEGORY                          = "Category";
            public static string PERSONALCAT                       = "PersonalCategory";
                
            public static string OVERLOAD                          = "Overload";

            public static string WEBI                              = "Webi";    
            public static string REPORTCONVTOOL                    = "ReportConvTool";

            /* full client */
            public static string FullClient                        = "FullClient";
            public static string FullClientAddin                   = "FullClientAddin";
            public static string FullClientTemplate                = "FullClientTemplate";

            public static string UNIVERSE                          = "Universe";

            public static string STRATEGY_BUILDER                  = "StrategyBuilder";
            public static string INBOX                             = "Inbox";
            public static string ANALYTIC                          = "Analytic";
            public static string ANALYSIS                          = "Analysis";

            public static string MYINFOVIEW                        = "MyInfoView";

            /* Destination Management */ 
            public static string DESTINATION                       = "Destination";

            public static string AFDASHBOARDPAGE                   = "AFDashboardPage";

            /* CMC */
            public static string CMC                               = "CMC";

            /* Discussions */
            public static string DISCUSSIONS                       = "Discussions";

            /* Security Plugins */
            public static string SEC_ENTERPRISE                    = "secEnterprise";
            public static string SEC_LDAP                          = "secLDAP";
            public static string SEC_WINDOWSNT                     = "secWindowsNT";
            public static string SEC_WINAD                         = "secWinAD";

            /* Destination Plugins */ 
            public static string DISKUNMANAGED                     = "DiskUnmanaged";
            public static string FTP                               = "Ftp";
            public static string SFTP                              = "Sftp";
            public static string SMTP                              = "Smtp";
            public static string MANAGED_DEST                      = "Managed";
            public static string PUBLICATION                       = "Publication";
            public static string PROFILE                           = "Profile";
            
            /* Agent Framework */
            public static string CLIENTACTION                      = "ClientAction";
            public static string CLIENTACTIONSET                   = "ClientActionSet";
            public static string CLIENTACTIONUSAGE                 = "ClientActionUsage";

            /* DeltaStore */
            public static string DELTASTORE                        = "DeltaStore";

            /* Encyclopedia */
            public static string ENCYCLOPEDIA                      = "Encyclopedia";

            /* MDAnalysis */
            public static string MDANALYSIS                        = "MDAnalysis";

            /* Common Connection */
            public static string COMMONCONNECTION                  = "CommonConnection";

            public static string SEARCHAPP                         = "SearchApp";
            public static string CUSTOMROLE                        = "CustomRole";
            public static string SCOPEBATCH                        = "ScopeBatch";

       }
		
        /// <summary> Generic enterprise security system rights, limits, folder ids and user ids.</summary>
		public struct CeSecurityID
		{
            /// <summary>Rights and owner rights.</summary>
            public struct Right
			{
				public static int  ADD                   = 1;
 				public static int  MODIFY_RIGHTS         = 8;
 				public static int  EDIT                  = 6;
 				public static int  VIEW                  = 3;
 				public static int  VIEW_INSTANCE         = 65;
 				public static int  SCHEDULE              = 21;
 				public static int  RESCHEDULE			 = 75;
 				public static int  DELETE                = 22;
 				public static int  DELETE_INSTANCE       = 38;
				public static int  EDIT_PASSWORD         = 39;
				public static int  SCHEDULE_ON_BEHALF_OF = 76;
				public static int  PICK_MACHINES		 = 23;
                public static int  COPY                  = 61;
				public static int  SET_DESTINATION       = 62;
				public static int  PAUSE_RESUME_SCHEDULE = 66;
                public static int SECURED_MODIFY_RIGHTS  = 73;


				// Owner rights
 				public static int  OWNER_ADD				  = 536870913;
 				/// <summary>
 				/// Each owner right is its plain right plus 536870912 (bit 29). For example,
 				/// OWNER_VIEW 536870915 = 536870912 + VIEW 3, and OWNER_COPY 536870973 = 536870912
 				/// + COPY 61. SCHEDULE, PICK_MACHINES and SET_DESTINATION have no owner form here,
 				/// so keep any new pair in step by the same rule.
 				/// </summary>
 				public static int  OWNER_MODIFY_RIGHTS        = 536870920;
 				public static int  OWNER_EDIT                 = 536870918;
 				public static int  OWNER_VIEW                 = 536870915;
 				public static int  OWNER_VIEW_INSTANCE        = 536870977;
 				public static int  OWNER_DELETE               = 536870934;
 				public static int  OWNER_DELETE_INSTANCE      = 536870950;
				public static int  OWNER_EDIT_PASSWORD        = 536870951;
                public static int  OWNER_COPY                 = 536870973;
				public static int  OWNER_PAUSE_RESUME_SCHEDULE= 536870978;
                public static int  OWNER_SECURED_MODIFY_RIGHTS = 536870985;
                public static int OWNER_RESCHEDULE           = 536870987;
                public static int OWNER_SCHEDULE_ON_BEHALF_OF = 536870988;
			}


            /// <remarks>These are limits related to a function or generic task</remarks>
			public struct Limit
			{
				public static int MAX_INSTANCE_AGE   =  1359;  // max number of days to keep an instance.
				public static int MAX_INSTANCE_COUNT =  1360;  // max number of instances of any one document.
				public static int MAX_INSTANCE_COUNT_PER_USER =  1361;  // max number of instances of any one document per user.
			}

            /// <summary>Folders</summary>
            /// <remarks>These are the folder concepts in SDK for cms.</remarks>
			public struct Folder
			{
				/// <summary>
				/// All IDs in this file are plain ints, and their ranges overlap. Folder.EVENTS and
				/// Right.SCHEDULE are both 21, and User.EVERYONE equals Right.ADD at 1, so the
				/// compiler cannot catch one kind of ID passed where another is expected. The
				/// values are not in numeric order, and CLIENTACTIONS at 508 stands apart from the
				/// rest.
				/// </summary>
				public static int SERVERS                = 16;
				public static int SERVER_GROUPS          = 17;
				public static int FAVORITE_FOLDERS       = 18;
				public static int USERS                  = 19;
				public static int USER_GROUPS            = 20;
				public static int EVENTS                 = 21;
				public static int LICENSES               = 24;
				public static int CONNECTIONS            = 41;
				public static int PLUGINS                = 25;
				public static int AUTHENTICATION_PLUGINS = 26;
				public static int DESKTOP_PLUGINS        = 27;
				public static int ADMININSTRATION_PLUGINS = 28;
				public static int DESTINATION_PLUGINS    = 29;
				public static int ROOT                   = 23;
				public static int CALENDARS              = 22;
				public static int SEMANTIC_LAYERS        = 95;
				public static int APPLICATIONS           = 99;
				public static int CORPORATE_CATEGORIES   = 45;
				public static int PERSONAL_CATEGORIES    = 47;
				public static int INBOXES                = 48;
				public static int TEMPORARY_STORAGE_FOLDERS = 49;
				public static int PROFILES               = 50;
				public static int CLIENTACTIONS          = 508;
				public static int CUSTOMROLES            = 57;
			}

            /// <summary>User ids</summary>
            /// <remarks>These are the special known or well-known user ids for cms</remarks>
			public struct User
			{
				public static int GUEST   = 11;
				public static int EVERYONE = 1;
				public static int ADMINISTRATORS = 2;
			}
		}

        /// <summary>Generic enterprise security system CUIDS
        /// Security systems will have specific well-known CUIDS.  
        /// There are 4 distinct cuid categories:  Root Folders, App Config 
        /// objects, Type Relationships, and System Objects.</summary>
		public struct CeSecurityCUIDVal
		{
			/// <summary>SecurityCUID values of root folders.
			/// These are the ultimate parents of all folders and objects.</summary>
            public struct RootFolder
			{
				/// <summary>
				/// These values are opaque identifiers and must be copied exactly, including case
				/// and the '.' and '_' characters. The same field name can hold different values in
				/// different nested structs, such as RootFolder.CATEGORY and SystemObject.CATEGORY,
				/// so always qualify a value by its nested struct.
				/// </summary>
				public static String CONNECTION               = "AZVXOgKIBEdOkiXzUuybja4";
				public static String SEMANTICLAYERS           = "AXvZXmnw0m5FlCfZzIxMzBI";
				public static String UNIVERSE                 = "AWcPjwbDdBxPoXPBOUCsKkk";
				public static String COLLABORATION            = "Ae2vMmNGW.JGhGacJCbvzno";
				public static String REPOSITORY               = "Af70yrP9E5NPjrwxzuyZoaU";
				public static String LOV                      = "Aef.3x0HXzRAqt.urpVdmiI";
				public static String APPLICATION_CONFIG       = "AWItAeqx.FpBgqTpFH8LqwE";
				public static String APPLICATION              = "AdoctK9h1sBHp3I6uG0Sh7M";
				public static String CATEGORY                 = "AaIf8uqN5AZAn7jke7q8ffw";
				public static String PERSONALCATEGORY         = "ATI2BcB9RGBFuBi5s1TwL7k";
				public static String INBOX                    = "AVmJiqdOvoRBoU1vQCZydFE";
                public static String DASHBOARD                = "ATi5TU6XfaRJvMFIdUsdE3E";
                public static String FAVOURITE_FOLDER         = "AWigQI18AAZJoXfRHLzWJ2c";
                public static String ROOT_FOLDER              = "ASHnC0S_Pw5LhKFbZ.iA_j4"; 
				public static String TEMPORARY_STORAGE_FOLDERS= "AcUD83fMJzRDqb5l9u92aAA"; 
                public static String CUSTOMROLE               = "AQxIJpjkbaRBrhcMvtnHAT4"; 
 			}

        /// <summary>Configuration cuids
        /// These well-known cuids are associated with a specific configuration of web
        /// application plugin configuration, OR  a very specific object pattern that can
        /// be named well known.</summary>
			public struct AppConfigObject
			{
				public static String APPFOUNDATION            = "AbxRrc0wjcxAvOnR5or2NIc";
				public static String CMC                      = "AWNa_Y2M2V5Kkbb_0WHpGok";
				public static string DESIGNER                 = "AY3aQPFefXxGinNQEMRoJiY";
				public static string DISCUSSIONS              = "AaaaLfczFUVIgfJc0gSQ4do";
				public static string EPORTFOLIO               = "AWx1.feooJNOh5DeGICfVu8";
				public static string INFOVIEW                 = "Ac7UIwmYafpFuhiiw6FRXLQ";
				public static string STRATEGYBUILDER          = "Aa1ZjkAwHRBFjm.qGvB1HmA";
				public static string WEBIADMINISTRATION       = "ASdJ2oNKfgNKnZfk5KltZkw";
				public static string WEBIANALYSIS             = "AWN6GUE4LnxBrkYYk9l.vSI";
				public static string WEBIINFOVIEW             = "AXXmK9ygOcJBoNWWzn.3LlI";
				public static string WEBINTELLIGENCE          = "AVIDtyVgkkRGsYRNac8iUM0";
				public static string WEBIPUBLICATIONS         = "AcrByR8I0W1HgOMtfMACnCE";
				public static String WEBIQUERYWEBPANEL        = "AQGkcErZFLlGpDhnU46C4MI";
 			}

            /// <summary>Relations
            /// These are very special relations that need to be well known</summary>
			public struct Relation
			{
				public static String CATEGORY					  ="Ad_M6fpwxd5PhA.DP0TSjnc";
				public static String CONNUNIVERSE_DATA_CONNECTION = "ARfH9cmwJrFKhn.UCImlAIM";
				public static String UNIVERSE_COREUNIVERSE		  = "AdC1CqHbSe1Ai.dc4kJ3Xgg";
				public static String WEBI_UNIVERSE   			  = "AYgTOu7lRAhDguRvZn7j2z0";
				public static String ROLE_OBJECT				  = "AbaE03p5AuVOgICuFO2Tnfw";
			}

            /// <summary>SystemObjects
            /// These are special well-known system objects.</summary>
			public struct SystemObject
			{
				public static String CMS                      = "AXNWWTizCNNBrOt2AVUPfyE";
				public static String INDEX                    = "AdOUe77Fi0pGl_B_jDkxh_c";
				public static String RELATIONSHIP             = "AYYjM86wh3BFpIxkt4m0XBc";
				public static String PLUGIN                   = "AfJefXvM1T9Mh1GYkmoOlP8";
				public static String DESKTOP_PLUGIN           = "AZTuljjHVn1LnsUsZK6gSos";
				public static String TOKEN                    = "AQa5hxfvK2FOgg0u6BqZ310";
				public static String SYSTEM_ACCOUNT           = "AeLq4SaDG0dEqgPyY4C1Tp8";
				public static String GUEST                    = "AcgOFGfhCzJEg.VjnPaidmI";
				public static String SUPERUSER                = "AfRWaT5_131NlLLf5bRMLKY";
				public static String EVERYONE                 = "AWiHvq39Xe9FtwJZUWJ31h0";
				public static String ADMINISTRATORS           = "AS3BN0tYDc5DtiS5dx5ehNg";
				public static String NEWUSERSIGNUP            = "AZ_UWzV9LMlAudQkGlipVWc";
				public static String FOLDER                   = "AT_gsrJvHKJLqdIXJsKVMY4";
				public static String ALIAS                    = "AUq.9awXQWFJjB1_RUXI.eo";
				public static String SERVER                   = "Aby9UxGJYqdCoH8GV3W0o0w";
				public static String SERVERGROUP              = "ASk7lcXo8rZDot.Wp6uwTdA";
				public static String FAVORITE				  = "AZ0NIQgXBZNKvR3wk0KBjH4";
				public static String USER                     = "AbJNwSl_dW1Di30y1rxJ5RE";
				public static String USERGROUP                = "AeV77P4cQCdOvKeTSNLz9BY";
				public static String EVENT                    = "AcT84ZmsOFFLuPk6zrDeWRo";
				public static String CALENDAR                 = "AfPMhWNhemxPipHAYsUNyyQ";
				public static String SESSION                  = "Ab4krpPWlI1LnUhUDYZTaAU";
				public static String LICENSE_KEY              = "Ab._XNqJO5FFt2vX3e89DVo";
				public static String INBOX                    = "AfwWpygMc4pFlgS71iAdMqE";
				public static String CATEGORY                 = "AQ7WKE.RWU9Lu4s_6QHWSlg";
				public static String PERSONAL_CATEGORY        = "AcrGMv1TVDFOptLSFaDXKdk";
				public static String REPORT                   = "AURH1uVOzUZDp8QTF2KnXmk";
				public static String ENTERPRISE_AUTHENTICATION= "AUlt35GHrYBPvNJ9ApIijWs";
				public static String CUSTOMROLE               = "AfT0LBXA3upPmcHiMMPhQYM";
			}
		}
	}
}
