using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// The monthly properties object for the Enterprise Notification controls.
	/// </summary>
	public sealed class MonthlyProps : Subproperties
	{
		/// <summary>
		/// Each display flag defaults to shown; the getters fall back to these values whenever the
		/// view state holds no entry for the flag.
		/// </summary>
		private static readonly bool DEFAULT_SHOW_DAY_OF_MONTH = true;
		private static readonly bool DEFAULT_SHOW_DAY_OF_WEEK = true;
		private static readonly bool DEFAULT_SHOW_LASTDAY_OF_MONTH = true;
		private static readonly bool DEFAULT_SHOW_MONTHLY_INTERVAL = true;
		
		/// <summary>
		/// Whether the day of month should be displayed.
		/// </summary>
		[LocalizedDescription("IDS_PROP_SHOW_MONTHLYDAY")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowDayOfMonth
		{
			// The view state key is prefixed with ID so several subproperty objects can share the
			// owner's view state without colliding.
			get { object b = ViewState[ID + ".ShowDayOfMonth"]; return (b == null) ? DEFAULT_SHOW_DAY_OF_MONTH : (bool)b; }								 
			set
			{
				// Setting the current value again returns early, so nothing is written to view
				// state and the owner is not notified.
				if (ShowDayOfMonth == value) return;
				ViewState[ID + ".ShowDayOfMonth"] = value;
				Notify(NotifyType.Change, this, "ShowDayOfMonth");
			}
		}
		
		/// <summary>
		/// Whether the day of week should be displayed.
		/// </summary>
		[LocalizedDescription("IDS_PROP_SHOW_DAYOFWEEK")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowDayOfWeek
		{
			get { object b = ViewState[ID + ".ShowDayOfWeek"]; return (b == null) ? DEFAULT_SHOW_DAY_OF_WEEK : (bool)b; }								 
			set
			{
				if (ShowDayOfWeek == value) return;
				ViewState[ID + ".ShowDayOfWeek"] = value;
				Notify(NotifyType.Change, this, "ShowDayOfWeek");
			}
		}
		
		/// <summary>
		/// Whether the last day of month should be displayed.
		/// </summary>
		[LocalizedDescription("IDS_PROP_SHOW_LASTDAY")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowLastDayOfMonth
		{
			get { object b = ViewState[ID + ".ShowLastDayOfMonth"]; return (b == null) ? DEFAULT_SHOW_LASTDAY_OF_MONTH : (bool)b; }								 
			set
			{
				if (ShowLastDayOfMonth == value) return;
				ViewState[ID + ".ShowLastDayOfMonth"] = value;
				Notify(NotifyType.Change, this, "ShowLastDayOfMonth");
			}
		}
		/// <summary>
		/// Whether the monthly interval should be displayed.
		/// </summary>
		[LocalizedDescription("IDS_PROP_SHOW_MONTHINTERVAL")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowMonthlyInterval
		{
			get { object b = ViewState[ID + ".ShowMonthlyInterval"]; return (b == null) ? DEFAULT_SHOW_MONTHLY_INTERVAL: (bool)b; }								 
			set
			{
				if (ShowMonthlyInterval == value) return;
				ViewState[ID + ".ShowMonthlyInterval"] = value;
				Notify(NotifyType.Change, this, "ShowMonthlyInterval");
			}
		}

    
		/// <summary>
		/// Not intended to be used in user code
		/// </summary>
		/// <param name="ownerControl">Owner control</param>
		/// <param name="id">id used in ViewStates</param>
		/// <param name="notify">delegate to notify the owner when property changes</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public MonthlyProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)
		{}
   

		/// <summary>
		/// Returns a string representation of the Monthly reminder properties
		/// </summary>
		public override string ToString()
		{
			// Lists the enabled flags, comma separated, in a fixed order; with all defaults this
			// gives "ShowDayOfMonth,ShowDayOfWeek,ShowLastDayOfMonth,ShowMonthlyInterval", and
			// with every flag off it gives an empty string.
			StringBuilder props = new StringBuilder();
			if( ShowDayOfMonth ) 
			{
				// A separator goes in only after some earlier flag has been written, so the result
				// never starts with a comma.
				if(props.Length >0)
					props.Append(",");
				props.Append("ShowDayOfMonth");
			}

			if( ShowDayOfWeek ) 
			{
				if(props.Length >0)
					props.Append(",");
				props.Append("ShowDayOfWeek");
			}

			if( ShowLastDayOfMonth ) 
			{
				if(props.Length >0)
					props.Append(",");
				props.Append("ShowLastDayOfMonth");
			}

			if( ShowMonthlyInterval) 
			{
				if(props.Length >0)
					props.Append(",");
				props.Append("ShowMonthlyInterval");
			}

			return props.ToString();			
		}
	}
}
