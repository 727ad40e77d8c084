using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Diagnostics;
using System.Drawing.Design;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using CeUtils = AlraLios.Enterprise.Utils;

using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.WebControls;
using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Design.Serialization;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>  
	///   Base component for the Business Objects Enterprise WebControl Model  
	/// </summary>
	[
	Designer(typeof(EnterpriseItemSourceDesigner)),
	DefaultEvent("ContentChanged"),
	DesignerSerializer(
		typeof(EnterpriseItemSourceSerializer),
		typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer)
		),
	]
	public abstract class EnterpriseItemSource : System.ComponentModel.Component, IItemSource, IIdentityConsumer, ISupportInitialize
	{
		#region Public interface

		#region Events

		/// <summary>  
		///   Triggered when either query settings are changed, the source query call encounters  
		///   an error, or the identity state becomes invalidated  
		/// </summary>  
		[
		LocalizedCategory("IDS_CATEGORY_BEHAVIOR"),
		LocalizedDescription("IDS_EVENT_CONTENT_CHANGED"),
		]
		public event EventHandler ContentChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_contentChangedEventHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_contentChangedEventHandler -= value;
			}
		}

		#endregion

		#region Properties

		/// <summary>  
		///   Items along the path to the item queried by this source  
		/// </summary>  
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public abstract InfoObject[]	Path
		{ 
			get;
		}

		/// <summary>  
		///   The ID of this component instance as specified by the author. This value is  
		///   non-localizable, non-changeable, and uniquely identifies this component amongst its container  
		/// </summary>  
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public string ID
		{
			get
			{
				return _id;
			}
		}

		/// <summary>  
		///   State persistence behavior  
		/// </summary>  
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_STATE_PERSISTENCE"),
		DefaultValue(DEFAULT_STATE_PERSISTENCE),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public StatePersistence	StatePersistence
		{
			get
			{
				return StatePersistenceInternal;
			}
		}

		/// <summary>  
		///   Identity component  
		/// </summary>  
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_IDENTITY_COMPONENT"),
		RefreshProperties(RefreshProperties.All),
		DefaultValue(null),
		]
		public Identity Identity
		{
			get
			{
				return QuerySettings.Identity;
			}
			set
			{
				//
				// Same identity?
				//
				if( Identity == value )
				{
					return;
				}

				//
				// Unhook from old identity's events
				//
				if( Identity != null )
				{
					Identity.LoggingOn	-= new EventHandler( Identity_LoggingOn	);
					Identity.LoggedOff	-= new EventHandler( Identity_LoggedOff	);
				}

				//
				// Set new identity
				//
				QuerySettings.Identity = value;

				//
				// Hook to new identity's events
				//
				if( value != null )
				{
					value.LoggingOn	+= new EventHandler( Identity_LoggingOn	);
					value.LoggedOff	+= new EventHandler( Identity_LoggedOff	);
				}

			}
		}

		/// <summary>
		/// Editable and available in design mode.
		/// </summary>
		[
		Editor(typeof(ItemFieldsTypeEditor), typeof(UITypeEditor)),
		LocalizedCategory("IDS_CATEGORY_QUERY"),
		MergableProperty(false),
		LocalizedDescription("IDS_PROP_FIELDS"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public IList Fields
		{
			get
			{
				return QuerySettings.Fields;
			}
			set
			{
				// Fields can only be changed through the returned list, not replaced as a whole.
				throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED"));
			}
		}

		/// <summary>
		///   Obsolete term for Path
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		Obsolete("This property has been deprecated; use the \"Path\" property instead.")
		]
		public InfoObject[] PathToFolder
		{
			get
			{
				return Path;
			}
		}

		/// <summary>
		/// Editable and available in design mode
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public IList PathFields
		{
			get
			{
				return QuerySettings.PathFields;
			}
			set
			{
				throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED"));
			}
		}


		/// <summary>  
		///   The child item's ID that triggers the path redirection  
		/// </summary>  
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public string	PathRedirectTriggerItemID
		{
			get
			{
				return _enterpriseItemState.PathRedirectTriggerItemID;
			}
			set
			{
				_enterpriseItemState.PathRedirectTriggerItemID = value;
			}
		}

		/// <summary>  
		///   The container item's ID that be used as the path when the param  
		///   PathRedirectTriggerItemID is triggered  
		/// </summary>  
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public string	PathRedirectContainerItemID
		{
			get
			{
				return _enterpriseItemState.PathRedirectContainerItemID;
			}
			set
			{
				_enterpriseItemState.PathRedirectContainerItemID = value;
			}
		}

		/// <summary>
		///   EnterpriseItemSource style name for the final node along the path  
		///   queried by the source
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public string	PathType
		{
			get
			{
				InfoObject[] infoObjects = Path;
				if( infoObjects == null || infoObjects.Length <= 0 )
				{
					return null;
				}

				// The type is taken from the last path entry, using the deepest folder type in its
				// SI_PATH bag. Any failure falls back to that entry's ProgID.
				InfoObject iObjIn = infoObjects[(infoObjects.Length - 1)];
				try
				{
					Properties props = EnterpriseQuery.GetPropBag( iObjIn, "SI_PATH" );
					int iFolders = EnterpriseQuery.GetPropInt( props, "SI_NUM_FOLDERS" );
					if( iFolders > 0 )
					{
						// The property name ends with the folder count, so with 3 folders it reads
						// SI_FOLDER_OBTYPE3.
						int iObjType = EnterpriseQuery.GetPropInt( props, "SI_FOLDER_OBTYPE" + iFolders );
						using( PluginManager pluginManager = Identity.InfoStore.PluginManager )
						{
							return CeUtils.Utilities.ItemTypeFromObjectType(iObjType, pluginManager);
						}
					}
				}
				catch
				{
				}

				return iObjIn.ProgID;
			}
		}

		#endregion

		#region Internal interface

		/// <summary>  
		///   Information about the transient or persisted state status of this item source  
		/// </summary>  
		internal StateMode	StateMode
		{
			get
			{
				return _stateMode;
			}
			set
			{
				_stateMode = value;
			}
		}

		/// <summary>  
		///   State persistence behavior  
		/// </summary>  
		internal StatePersistence	StatePersistenceInternal
		{
			get
			{
				return _statePersistence;
			}
			set
			{
				_statePersistence = value;
			}
		}

		/// <summary>  
		///   For clean up on user session termination  
		/// </summary>  
		/// <param name="session"></param>
		/// <param name="stateID"></param>
		internal static void	CleanSession( HttpSessionState session, string stateID )
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( session == null )
				{
					return;
				}
				
				if( stateID == null || stateID.Length <= 0 )
				{
					return;
				}

				EnterpriseItemState state = session[stateID] as EnterpriseItemState;
				if( state == null )
				{
					return;
				}

				// The entry is removed from the session before the state is disposed, so no reader
				// can pick up a disposed state under this key.
				session.Remove( stateID );
				state.Dispose();
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		/// Clean up persisted state for all items in the onbject's parent page  
		/// </summary>  
		/// <param name="session">
		///	Item sources in this session will be checked for a mathcing indentity
		/// </param>
		internal static void	CleanSession( HttpSessionState session )
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( session == null )
				{
					return;
				}

				//
				// Get all keys
				//
				IList keys = new System.Collections.Specialized.StringCollection();
				foreach( string key in session.Keys)
				{
					if( session[key] is EnterpriseItemState )
					{
						keys.Add( key );
					}
				}

				//
				// CleanSession
				//
				foreach( string key in keys )
				{
					EnterpriseItemSource.CleanSession( session, key );
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Clean up persisted state for all items in the page for a matching identity id  
		/// </summary>  
		/// <param name="session"></param>
		/// <param name="identityID"></param>
		internal static void	CleanSessionForIdentity( HttpSessionState session, string identityID )
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( session == null )
				{
					return;
				}

				if( identityID == null || identityID.Length <= 0 )
				{
					return;
				}

				//
				// Get all EnterpriseItemState with identity
				//
				IList keys = new System.Collections.Specialized.StringCollection();
				EnterpriseItemState state;
				foreach( string key in session.Keys)
				{
					state = session[key] as EnterpriseItemState;
					// States with no query settings or no identity ID are skipped, so a null ID
					// never matches.
					if( state == null || state.QuerySettings == null || state.QuerySettings.IdentityID == null )
					{
						continue;
					}

					if( state.QuerySettings.IdentityID == identityID )
					{
						keys.Add( key );
					}
				}

				//
				// Clean up
				//
				foreach( string key in keys )
				{
					EnterpriseItemSource.CleanSession( session, key );
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Apply changes to all children server objects  
		/// </summary>  
		/// <param name="itemSource">  
		///   Can be a single server object or an items collection  
		/// </param>  
		/// <param name="changeApplier">
		/// Method that applies changes to a single information object.
		/// </param>
		internal static void	ApplyChanges( IItemSource itemSource, ChangeApplier changeApplier )
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Dittodidit for various o-o situations
				//
				if( itemSource is EnterpriseItem )
				{
					changeApplier( ((EnterpriseItem)itemSource).InfoObject );
				}
				else if( itemSource is EnterpriseItems )
				{
					//
					// infoObject will clean itself up
					//
					foreach( InfoObject infoObject in (EnterpriseItems)itemSource )
					{
						using( infoObject )
						{
							changeApplier(infoObject);
						}
					}
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		#endregion

		#endregion

		#region Construction/Disposal

		/// <summary>  
		///   EnterpriseItemSource Component constructor  
		/// </summary>  
		/// <param name="container">Parent component container</param>
		/// <param name="context">  
		///   Context into which this component is to be instantiated  
		/// </param>
		/// <param name="id">ID for lookup of persisted state</param>
		/// <param name="statePersistence">State persistence behavior</param>
		public EnterpriseItemSource( System.ComponentModel.IContainer container, object context, string id, StatePersistence statePersistence )
		{
			//
			// Validate parameters
			//
			if( context == null )
			{
				throw new ArgumentNullException( "context" );
			}

			if( id == null )
			{
				throw new ArgumentNullException( "id" );
			}

			if( id.Length <= 0 )
			{
				throw new ArgumentException( "ID must be present.", "id" );
			}

			//
			// Initialize data
			//
			_templateControl		= context as TemplateControl;
			if( _templateControl == null )
			{
				throw new ArgumentException( "Context must be a template control.", "context" );
			}

			_id						= id;
			_statePersistence		= statePersistence;
			// The view-state hooks must be in place before the persisted state is created, so that
			// saving and loading follow the page life cycle.
			_viewStateControl		= new ViewStateControl( ID, _templateControl, true );
			_viewStateControl.Deserialized	+= new EventHandler( ViewStateControl_Deserialized	);
			_viewStateControl.Serializing	+= new EventHandler( ViewStateControl_Serializing	);
			RememberGlobalValues();
			CreatePersistedState();
			// This runs after CreatePersistedState because PathFields reads the freshly created
			// query settings.
			PathFields.Add( "SI_PATH" );
		}

		/// <summary>  
		///   Constructor based for design time mode. Do not use!  
		/// </summary>  
		public EnterpriseItemSource()
		{
			CreatePersistedState();
		}

		#endregion

		#region Public instance overridable methods

		/// <summary>
		///     Query this source for its children
		/// </summary>
		public abstract void Commit();

		/// <summary>  
		///   Allow this source to be scheduled  
		/// </summary>  
		public abstract void Schedule();

		/// <summary>  
		/// Resets the state to its empty state. This method is called periodically to make sure
		/// that any referenced objects and sessions are released and disposed. This method is also
		/// called automatically by a cleanup mechanism. You must override this method to clean
		/// up your server objects and release any privileges or references that they points to  
		/// (e.g. dispose).
		/// </summary>  
		public virtual void ClearPersistedState()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				_enterpriseItemState.QuerySettings.QueryInternal = null;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Retrieves localized string resources.  
		/// </summary>  
		/// <param name="id">  
		///   String resource Id.  
		/// </param>  
		/// <returns>  
		///   Localized string.  
		/// </returns>  
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		public string GetLocalizedString(string id)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( Identity != null )
				{
					return Identity.GetLocalizedString(id);
				}

				return ResourceManager.GetString(id);
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		#endregion

		#region Protected/private methods

		/// <summary>  
		/// Determines the appropriate PathFields string for the source's query  
		/// </summary>  
		/// <returns>PathFields string</returns>
		private string	GetPathFields()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				// An empty PathFields list asks for every field ("*"), and that already includes
				// SI_PATH.
				if( PathFields.Count <= 0 )
				{
					return "*";
				}

				StringBuilder pathFields = new StringBuilder();
				foreach( string pathField in PathFields )
				{
					if( pathFields.Length > 0 )
					{
						pathFields.Append( ',' );
					}

					pathFields.Append( pathField );
				}

				// SI_PATH is always put in the field list, because the walk decides when to stop
				// by whether SI_PATH is present. For example [SI_NAME] gives "SI_NAME,SI_PATH".
				if( PathFields.Contains("SI_PATH") == false )
				{
					if( pathFields.Length > 0 )
					{
						pathFields.Append( ',' );
					}

					pathFields.Append( "SI_PATH" );
				}

				return pathFields.ToString();
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		/// Gets the parentID to be used for path expansion. The parent ID is normally the parent of the  
		/// item. However, if the item has an alias, it will return a predefined value in the 
		/// PathRedirectContainerItemID property. This is used to map the path from one kind of folder to
		/// the Published Rerport folder.  
		/// </summary>  
		internal string	GetContainerItemID(InfoObject item)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				// The redirect applies only when the item's ID matches the trigger exactly and a
				// container ID has been set; otherwise the real parent is used.
				if( item.ID.ToString() == PathRedirectTriggerItemID && PathRedirectContainerItemID != null )
				{
					return PathRedirectContainerItemID;
				}
				else
				{
					return item.ParentID.ToString();
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		/// Checks that an ID consists of digits only  
		/// </summary>  
		private static bool	IsNumericID(string id)
		{
			if( id == null || id.Length <= 0 )
			{
				return false;
			}

			foreach( char c in id )
			{
				if( c < '0' || c > '9' )
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>  
		/// Does the actual Path property query  
		/// </summary>  
		/// <returns>Query result set</returns>
		/// <param name="id">ID, CUID or CUIDs from our query</param>
		internal InfoObject[]	DoQueryForPath(String id)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( id == null || id.Length <= 0 )
				{
					return null;
				}

				//
				// We like the first one we see
				//
				IList buffer = StringUtils.ElementsFromString(id, ',');

				//
				// Ensure we match parts of a URI
				//
				id	= null;
				foreach( string part in buffer )
				{
					if( part.Length > 0 )
					{
						id	= part;
						break;
					}
				}

				string	field	= "SI_ID";
				string	value	= id;

				//
				// Recognize a UID-type ID for convenience
				//
				if( CeUtils.Utilities.IsUIDFormat(id) == true )
				{
					field	= "SI_CUID";
					value	= EnterpriseQuery.ValueStr(id);
				}
				else if( IsNumericID(id) == false )
				{
					return new InfoObject[0];
				}

				//
				// Build fields
				//
				string	fields	= GetPathFields();

				IList items	= new ArrayList();
				InfoStore	infoStore	= Identity.InfoStore;

				//
				// Start query from specified item walking up the tree until we get a path or error
				//
				while( id != null )
				{
					//
					// We never want 0 in path
					//
					if( id == "0" )
					{
						break;
					}

					string	filter	= String.Format( "{0}={1}", field, value );

					EnterpriseQuery query = new EnterpriseQuery( "CI_INFOOBJECTS", fields, -1, false, filter, null );

					InfoObject item	= null;
					using( InfoObjects infoObjects = query.Execute(infoStore, ID) )
					{
						//
						// We must have a current item
						//
						if( infoObjects.Count == 0 )
						{
							break;
						}

						//
						// Add item to collection
						//
						item	= (InfoObject)infoObjects[1];
						items.Add( item );
					}

					//
					// We do not want the root (top-level workgroup folder) - its path is an error.
					//
					if( id == "4" || CeUtils.Utilities.IsTopLevelFolder(id) == true )
					{
						break;
					}

					//
					// Does this one have a path we want?
					//
					try
					{
						using( Properties	pathProps	= EnterpriseQuery.GetPropBag( item, "SI_PATH" ) )
						{
							if( pathProps != null )
							{
								break;
							}
						}
					}
					catch(COMException ce)
					{
						// An SI_PATH lookup that fails with this one COM error code is passed over
						// and the walk moves on to the parent; any other COM error is rethrown.
						if( ce.ErrorCode != unchecked((int)0x80042A37) )
						{
							throw;
						}
					}

					//
					// Move to parent
					//
					id		= this.GetContainerItemID( item );
					field	= "SI_ID";
					value	= id;
				}

				//
				// Make array
				//
				InfoObject[] result = new InfoObject[items.Count];
				items.CopyTo( result, 0 );

				//
				// Return result
				//
				return result;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Implement to remember any global values (non initialized) in BeginInit  
		/// </summary>  
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		protected virtual void	RememberGlobalValues()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		/// Implement to remember values properly initialized in EndInit  
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		protected virtual void	RememberInitialValues()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Global values
				//
				_initialIdentity					= Identity;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Implement to restore previously remembered global values after deserialization  
		/// </summary>  
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		protected virtual void	RestoreInitialValues()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Implement to uninstall and/or remove transient values before serialization  
		/// </summary>  
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		protected virtual void	RemoveTransientValues()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				// The handler is detached and the identity cleared before the state is stored, so
				// that neither the page nor the live identity is stored with the state.
				_enterpriseItemState.QuerySettings.QuerySettingsChanged	-= new EventHandler( QuerySettings_QuerySettingsChanged );
				_enterpriseItemState.QuerySettings.IdentityInternal		 = null;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Reinstall transient values after deserialization.  
		/// </summary>  
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		protected virtual void	RestoreTransientValues()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				_enterpriseItemState.QuerySettings.QueryTraceCategory	= ID;
				// The identity comes from _initialIdentity as captured at EndInit, not from the
				// stored state, whose identity was cleared before saving.
				_enterpriseItemState.QuerySettings.IdentityInternal	= _initialIdentity;
				_enterpriseItemState.QuerySettings.QuerySettingsChanged	+= new EventHandler( QuerySettings_QuerySettingsChanged );
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary> 
		///   Create persisted state 
		/// </summary> 
		private void	CreatePersistedState()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				QuerySettings							= CreateQuerySettings();
				this.QuerySettings.QueryTraceCategory	= this.ID;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Override to instantiate proper item state specialization, including this  
		///   component's default query settings  
		/// </summary>  
		/// <returns></returns>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		protected virtual QuerySettings	CreateQuerySettings()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				return new QuerySettings();
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   If an identity already exists, allow author to preemptively establish a session  
		/// </summary>  
		[
		EditorBrowsable(EditorBrowsableState.Never),
		]
		protected void	TryEstablishSession()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Need identity
				//
				if( Identity == null )
				{
					return;
				}

				Identity.TryEstablishSession();
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Restore state from web session  
		/// </summary>  
		private void	LoadStateFromWebSession()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Load item state
				//
				EnterpriseItemState state = Session[this.ID] as EnterpriseItemState;
				if( state != null )
				{
					_enterpriseItemState	= state;
					// Loading only happens when the session holds a state for this ID; otherwise
					// the state built in the constructor stays. In both cases the mode becomes
					// Loaded.
					RestoreInitialValues();
					RestoreTransientValues();
				}

				//
				// Set state mode
				//
				_stateMode = StateMode.Loaded;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Restore state from view state  
		/// </summary>  
		private void	LoadStateFromViewState()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Load item state
				//
				_enterpriseItemState = (EnterpriseItemState)ViewState[this.ID];
				RestoreInitialValues();
				RestoreTransientValues();

				//
				// Set state mode
				//
				_stateMode = StateMode.Loaded;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Save state to web session  
		/// </summary>  
		private void	SaveStateToWebSession()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Save item state
				//
				Session[this.ID] = _enterpriseItemState;
				
				//
				// Set state mode
				//
				_stateMode = StateMode.Saved;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Save state to view state  
		/// </summary>  
		private void	SaveStateToViewState()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Save item state
				//
				ViewState[this.ID]	= _enterpriseItemState;

				//
				// Set state mode
				//
				_stateMode = StateMode.Saved;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		#endregion

		#region IISupportInitialize implementation

		/// <summary>  
		/// Implement the ISupportInitialize.BeginInit interface  
		/// </summary>  
		void ISupportInitialize.BeginInit()
		{
			BeginInit();
		}

		/// <summary>  
		/// Implement BeginInit interface  
		/// </summary>  
		private void BeginInit()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( DesignMode )
				{
					return;
				}

				//
				// Disable events
				//
				QuerySettings.EnableEvents	= false;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Implement the ISupportInitialize.EndInit interface  
		/// </summary>  
		void ISupportInitialize.EndInit()
		{
			EndInit();
		}

		/// <summary>  
		///   Properly initialize globals  
		/// </summary>  
		private void EndInit()
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( DesignMode )
				{
					return;
				}

				//
				// Remember values
				//
				RememberInitialValues();

				//
				// Load state - only do if avaialable for retrieval on Init
				//
				if( StatePersistence == StatePersistence.WebSession )
				{
					LoadStateFromWebSession();
				}

				//
				// Enable events
				//
				QuerySettings.EnableEvents	= true;
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		#endregion

		#region Event handlers

		/// <summary>  
		/// Element deserialization done - restore context  
		/// </summary>  
		private void	ViewStateControl_Deserialized(object source, EventArgs e)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Should be available for element restoration
				//
				if( this.StatePersistence == Enterprise.WebControls.StatePersistence.ViewState )
				{
					LoadStateFromViewState();
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		/// Serializing element - save context  
		/// </summary>  
		private void	ViewStateControl_Serializing(object source, EventArgs e)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// ... and assume we are currently setting event handlers...
				//
				QuerySettings.EnableEvents = false;

				//
				// Invoke state saver
				//
				this.RemoveTransientValues();
				switch( this.StatePersistence )
				{
					case StatePersistence.ViewState:
						SaveStateToViewState();
						break;

					case StatePersistence.WebSession:
						SaveStateToWebSession();
						break;

					case StatePersistence.None:
						break;
				}
			}
			finally
			{
				//
				// ...and re-enable handlers
				//
				QuerySettings.EnableEvents = true;

				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}


		/// <summary>  
		///   Information-changing properties in QuerySettings have been modified;  
		///   clear cache and set dirty bit  
		/// </summary>  
		private void QuerySettings_QuerySettingsChanged(object source, EventArgs e)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				//
				// Force fresh query next time
				//
				_enterpriseItemState.Items	= null;
				_enterpriseItemState.Item	= null;
				_path						= null;

				OnContentChanged(EventArgs.Empty);
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Set dirty bit  
		/// </summary>  
		private void Identity_LoggingOn(object source, EventArgs e)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				// On logon or logoff the stored query is dropped, because it belongs to the
				// previous session.
				ClearPersistedState();
				OnContentChanged(EventArgs.Empty);
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		/// <summary>  
		///   Set dirty bit  
		/// </summary>  
		private void Identity_LoggedOff(object source, EventArgs e)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				ClearPersistedState();
				OnContentChanged(EventArgs.Empty);
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		#endregion

		#region Event-triggering methods

		/// <summary>  
		/// Trigger ContentChanged event  
		/// </summary>  
		private void OnContentChanged(EventArgs e)
		{
			try
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}

				if( _contentChangedEventHandler != null )
				{
					_contentChangedEventHandler(this, e);
				}
			}
			finally
			{
				if( s_traceSwitch.TraceVerbose )
				{
					Trace.WriteLine( "TraceVerbose", _traceCategory );
				}
			}
		}

		#endregion

		#region Private Data

		/// <summary>  
		///   For tracing and debugging.  
		/// </summary>  
		private static readonly TraceSwitch s_traceSwitch = new TraceSwitch
			(
			typeof(EnterpriseItemSource).FullName,
			"traces Business Objects EnterpriseItemSource base component"
			);

		/// <summary>  
		///   Trace category name for the type.  
		/// </summary>  
		private static readonly string _traceCategory = string.Format("({0})", s_traceSwitch.DisplayName);

		internal const StatePersistence DEFAULT_STATE_PERSISTENCE = StatePersistence.ViewState;

		// Value for the Fields property to retrieve alert-related information.
		internal const string ALERT_FIELDS = "SI_ALERTS,SI_UPDATE_TS,SI_SCHEDULE_STATUS";

		private readonly TemplateControl	_templateControl		= null;
		private readonly string				_id						= null;
		private StatePersistence			_statePersistence		= StatePersistence.ViewState;
		private readonly ViewStateControl	_viewStateControl		= null;
		internal EnterpriseItemState		_enterpriseItemState	= new EnterpriseItemState();
		private StateMode					_stateMode				= StateMode.Created;

		internal InfoObject[]			_path		= null;
		private Identity				_initialIdentity	= null;

		private EventHandler			_contentChangedEventHandler;
				
		#endregion

		/// <summary>  
		///   Accesses StateBag for the containing element.  
		/// </summary>  
		private StateBag ViewState
		{
			get
			{
				return _viewStateControl.ViewState;
			}
		}

		/// <summary>
		///     Current web session object
		/// </summary>
		private HttpSessionState	Session
		{
			get
			{
				// This uses the current HTTP context, so it works only while a request is being
				// handled.
				return HttpContext.Current.Session;
			}
		}

		/// <summary>  
		/// Return EnterpriseItemState object (for friends only)  
		/// </summary>  
		internal QuerySettings QuerySettingsInternal
		{
			get
			{
				return _enterpriseItemState.QuerySettings;
			}
		}

		/// <summary>  
		/// Information-determing properties set/retrieved from state  
		/// </summary>  
		private QuerySettings QuerySettings
		{
			set
			{
				//
				// Same value?
				//
				if( QuerySettings == value )
				{
					return;
				}

				//
				// Unhook current events
				//
				if( QuerySettings != null )
				{
					// The handler is moved from the old settings to the new ones, so changes are
					// reported once and only from the current settings.
					QuerySettings.QuerySettingsChanged -= new EventHandler( QuerySettings_QuerySettingsChanged	);
				}

				//
				// Set new state settings
				//
				_enterpriseItemState.QuerySettings	= value;

				//
				// Hook with new events
				//
				if( value != null )
				{
					value.QuerySettingsChanged	+= new EventHandler( QuerySettings_QuerySettingsChanged	);
				}
			}
			get
			{
				return _enterpriseItemState.QuerySettings;
			}
		}

		/// <summary>  
		///   Relinquishing store query stuff to friends  
		/// </summary>  
		internal AlraLios.Enterprise.EnterpriseQuery QueryInternal
		{
			get
			{
				//
				// We need this null in design mode because of way we bind to grids, etc.
				//
				if( DesignMode )
				{
					return null;
				}

				return QuerySettings.Query;
			}
			set
			{
				QuerySettings.Query	= value;
			}
		}
	}
}
