using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
	///<summary>
	///This Subproperties subclass provides you with settings to control the visibility of the images, as well as specify the location of your own images for the folder navigation controls.
	///</summary>
	public sealed class ImagesProps : Subproperties
	{
		#region Constants
		/// <summary>
		/// By default, images of parent and children objects (up folder and 
		/// down folder) are not visible to the user. 
		/// </summary>
		private const bool DEFAULT_VISIBLE = false;
		private const string DEFAULT_HOME_URL = null;
		#endregion

		#region Fields
		private string _webConfigPath;
		private string _homeUrl;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets a value that indicates whether images are visible.  The default is <b>false</b>.
		/// </summary>
		[LocalizedDescription("IDS_PROP_IMAGES_VISIBLE")]
		[System.ComponentModel.DefaultValue(DEFAULT_VISIBLE)]
		[System.ComponentModel.NotifyParentProperty(true)]
		public bool Visible
		{
			get
			{
				object val = ViewState[ID + ".Visible"];
				return (val != null) ? (bool)val : DEFAULT_VISIBLE;
			}
			set
			{
				if (Visible == value)
					return;
				
				// The site configuration is updated only when a path has been set and images are
				// being turned on; turning them off leaves it unchanged.
				if (null != WebConfigPath)
				{
					if(value)
						InternalUtils.UpdateHttpHandlerInWebConfig(WebConfigPath, true);
				}

				// Written after the configuration update, so if that update throws the value stays
				// unchanged.
				ViewState[ID + ".Visible"] = value;
				Notify.Invoke(NotifyType.Change, this, "Visible");
			}
		}

		[LocalizedDescription("IDS_PROP_HOME_ITEMURL")]
		[System.ComponentModel.DefaultValue(DEFAULT_HOME_URL)]
		[System.ComponentModel.NotifyParentProperty(true)]
		public string HomeUrl
		{
			get
			{
				return Utilities.ConvertEmptyToSpace(_homeUrl);
			}
			set
			{
				// Blank input is stored as null, but the getter returns it converted, so the
				// comparison goes against the converted value.
				string newValue = Utilities.TrimToNull(value);
				if( HomeUrl == newValue )
					return;

				_homeUrl = newValue;
				
				Notify.Invoke(NotifyType.Change, this, "HomeUrl");
			}
		}
		#endregion

		#region Constructors
		///<summary>
		///Initializes a new instance of ImagesProps
		///</summary>
		///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
		///<param name="id">the prefix for querying ViewState</param>
		///<param name="notify">the callback to notify clients when the value of a property has changed</param>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public ImagesProps(BaseControl ownerControl, string id, Notify notify)
			: base(ownerControl, id, notify)
		{}
		#endregion

		/// <summary>
		/// Set only by internal callers, which enables the configuration update in Visible.
		/// </summary>
		internal string WebConfigPath
		{
			get 
			{
				return _webConfigPath;
			}
			set
			{
				_webConfigPath = value;
			}
		}

		public override string ToString()
		{
			return Visible ? "Visible" : string.Empty;
		}
	}
}
