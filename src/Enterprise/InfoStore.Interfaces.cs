namespace AlraLios.Enterprise
{
	/// <summary> 
    /// Provides access to activate and deactivate ActionHook scripts. You use this interface for tasks such as inheriting action hook scripts rather than defining them on each object.
	/// </summary>
	public interface ISActions
	{
        /// <summary> 
        /// Gets a specified Action object.
        /// </summary>
        /// <param name="index">Positional index or a string key value</param>
        /// <returns>An Action object</returns>
        Action this[object index]{ get;}
		/// <summary> 
        /// Adds a specified Action object.
		/// </summary>
        /// <param name="iD">The ID of the new action to be added. An action IDis similar to a menu item ID, i.e., a command ID.</param>
        /// <param name="name">The name of the actions as it will be displayed to the user.</param>
        /// <param name="flags">A value of CeActionFlags specifying the action</param>
        /// <param name="picture">An image to be displayed next to the action name.</param>
		void Add(int iD,string name,CeActionFlags flags,object picture);
        /// <summary> 
        /// Adds a specified Action that has a default picture.
        /// </summary>
        /// <param name="iD">The ID of the new action to be added. An action IDis similar to a menu item ID, i.e., a command ID.</param>
        /// <param name="name">The name of the actions as it will be displayed to the user.</param>
        /// <param name="flags">A value of CeActionFlags specifying the action</param>
		void Add(int iD,string name,CeActionFlags flags);
		/// <summary> 
        /// Adds a specified Action that has a default flag and a default picture.
		/// </summary>
        /// <param name="iD">The ID of the new action to be added. An action ID is similar to a menu item ID, i.e., a command ID.</param>
        /// <param name="name">The name of the actions as it will be displayed to the user.</param>
		void Add(int iD,string name);
        /// <summary> 
        /// Clears the collection of Action objects.
        /// </summary>
		void Clear();
        /// <summary> 
        /// Gets the number of Action objects in the collection.
        /// </summary>
		int Count{ get;}
        /// <summary> 
        /// Indicates whether the CE_INFOKIND_INBOXMESSAGE object supports a particular action.
        /// </summary>
        /// <param name="actionID">The ID of the action</param>
        /// <returns><b>True</b> if the object supports the given action; <b>False</b> if the object does not support the given action.</returns>
		bool GetSupports(int actionID);

	}

	/// <summary> 
    /// Provides access to an Action object. You use this interface for tasks such as adding and deleting the action, and setting IDs and flags.
	/// </summary>
	public interface ISAction
	{
		/// <summary> 
        /// Gets or sets the action name.
        /// </summary>
		string Name{get;set;}
		/// <summary> 
        /// Gets or sets the action ID.
		/// </summary>
		int ID{get;set;}
		/// <summary> 
        /// Gets or sets the action flags.
		/// </summary>
		CeActionFlags Flag{get;set;}
		/// <summary> 
		/// Gets or sets the user right associated with this action.
		/// </summary>
		int RightID{get;set;}

	}

	/// <summary> 
	/// Provides a way to access and manage the Alert message.
	/// </summary>
	public interface ISAlertNotification
	{
        /// <summary> 
        /// Gets the alert message.
		/// </summary>
		string AlertMessage{ get;}
        /// <summary> 
        /// Sets the notification flag.
        /// </summary>
        bool MarkedAsRead{set;}
        /// <summary> 
        /// Checks the notification flag.
        /// </summary>
        bool IsMarkedAsRead{get;}

	}

    /// <summary> 
    /// Provides a way to access and manage a collection of BatchSecurityItem objects.
    /// </summary>
    public interface ISBatchSecurityItems
    {
        /// <summary> 
        /// Gets the BatchSecurityItem object at the specified index in the collection.
        /// </summary>
        BatchSecurityItem this[object index]{ get;}
        /// <summary> 
        /// Adds a BatchSecurityItem object.
        /// </summary>
        /// <param name="objectID">The ID of the supported object</param>
        /// <param name="rightID">The ID of the right associated with the supported object</param>
        /// <param name="kind">The kind of supported object</param>
        /// <returns>The BatchSecurityItem object added to the collection.</returns>
        BatchSecurityItem Add(int objectID, int rightID, string kind);
        /// <summary> 
        /// Adds a BatchSecurityItem object. This is an overloaded method. You can optionally specify the kind of supported object. The items added will have a kind value of CE_INFOKIND_INFOAPPLICATION, specifying any Enterprise application.
        /// </summary>
        /// <param name="objectID">The ID of the supported object</param>
        /// <param name="rightID">The ID of the right associated with the supported object</param>
        /// <returns>The BatchSecurityItem object added to the collection.</returns>
        BatchSecurityItem Add(int objectID, int rightID);
        /// <summary> 
        /// Deletes a BatchSecurityItem object from the collection.
        /// </summary>
        /// <param name="index">The index of the item to delete.</param>
        void Delete(int index);
        /// <summary> 
        /// Fetches the BatchSecurityItem objects in the collection.
        /// </summary>
        void Fetch();
        /// <summary> 
        /// Gets the number of BatchSecurityItem objects in the collection.
        /// </summary>
        int Count{ get;}

    }

    /// <summary> 
    /// Provides access to a BatchSecurityItem object.
    /// </summary>
    public interface ISBatchSecurityItem
    {
        /// <summary> 
        /// Gets the ID of the supported object.
        /// </summary>
        int ObjectID{ get;}
        /// <summary> 
        /// Gets the ID of the right associated with the supported object.
        /// </summary>
        int RightID{ get;}
        /// <summary> 
        /// Gets the kind of supported object.
        /// </summary>
        string Kind{ get;}

    }

    /// <summary> 
    /// Provides access to a CalendarDay object. You use this interface to set day ranges and per day recurrences.
    /// </summary>
	public interface ISCalendarDay
    {
        /// <summary> 
        /// Gets or sets the starting date year.
        /// </summary>
        int StartYear{get;set;}
        /// <summary> 
        /// Gets or sets the starting month.
        /// </summary>
        int StartMonth{get;set;}
        /// <summary> 
        /// Gets or sets the starting day.
        /// </summary>
        int StartDay{get;set;}
        /// <summary> 
        /// Gets or sets the ending year.
        /// </summary>
        int EndYear{get;set;}
        /// <summary> 
        /// Gets or sets the ending month.
        /// </summary>
        int EndMonth{get;set;}
        /// <summary> 
        /// Gets or sets the ending day.
        /// </summary>
        int EndDay{get;set;}
        /// <summary> 
        /// Gets or sets the week of the month on which the recurrence occurs.
        /// </summary>
        int WeekNumber{get;set;}
        /// <summary> 
        /// Gets or sets the day of the week of the recurrence.
        /// </summary>
        /// <remarks>You specify days of the week using the CeDayOfWeek enumed type. The appropriate values are:
        /// ceDayAll 
        /// ceDaySunday 
        /// ceDayMonday 
        /// ceDayTuesday 
        /// ceDayWednesday 
        /// ceDayThursday 
        /// ceDayFriday 
        /// ceDaySaturday 
        /// </remarks>
        CeDayOfWeek DayOfWeek{get;set;}

    }

    /// <summary> 
    /// Provides access to a CalendarDay collection. You use this interface for tasks such as preparing weekly schedules.
    /// </summary>
	public interface ISCalendarDays
	{
        /// <summary> 
        /// Retrieves an element from the collection.
        /// </summary>
        CalendarDay this[object index]{get;}
        /// <summary> 
        /// Adds a CalendarDay and returns a CalendarDay object.
        /// </summary>
        /// <param name="startDay">Starting day number.</param>
        /// <param name="startMonth">Starting month number.</param>
        /// <param name="startYear">Starting year number.</param>
        /// <param name="endDay">Ending day number.</param>
        /// <param name="endMonth">Ending month number.</param>
        /// <param name="endYear">Ending year number.</param>
        /// <param name="dayOfWeek">Day of the week. You use the CeDayOfWeek enumerated type to specify days of the week.</param>
        /// <param name="weekOfMonth">Week of the month.</param>
        /// <returns>A CalendarDay object.</returns>
        CalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear,CeDayOfWeek dayOfWeek,int weekOfMonth);
        /// <summary> 
        /// Adds a CalendarDay and returns a CalendarDay object. Weekday set to Zero by default.
        /// </summary>
        /// <param name="startDay">Starting day number.</param>
        /// <param name="startMonth">Starting month number.</param>
        /// <param name="startYear">Starting year number.</param>
        /// <param name="endDay">Ending day number.</param>
        /// <param name="endMonth">Ending month number.</param>
        /// <param name="endYear">Ending year number.</param>
        /// <param name="dayOfWeek">Day of the week. You use the CeDayOfWeek enumerated type to specify days of the week.</param>
        /// <returns>A CalendarDay object.</returns>
        CalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear,CeDayOfWeek dayOfWeek);
        /// <summary> 
        /// Adds a CalendarDay and returns a CalendarDay object. Weekday set to Zero by default.
        /// </summary>
        /// <param name="startDay">Starting day number.</param>
        /// <param name="startMonth">Starting month number.</param>
        /// <param name="startYear">Starting year number.</param>
        /// <param name="endDay">Ending day number.</param>
        /// <param name="endMonth">Ending month number.</param>
        /// <param name="endYear">Ending year number.</param>
        /// <returns>A CalendarDay object.</returns>
        CalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear);
        /// <summary> 
        /// Deletes a dayToDelete from Calendar_Day_Array.
        /// </summary>
        /// <param name="dayToDelete">The positional number of a calendar day to be deleted.</param>
        void Delete(object dayToDelete);
		/// <summary> 
        /// Gets the number of calendar days in the collection.
        /// </summary>
		int Count{get;}

    }

    /// <summary> 
    /// Provides access to the collection of categories in which an object resides. You use this interface for tasks such as determining the number of categories objects belong to.
    /// </summary>
    public interface ISCategoryContent
    {
        /// <summary> 
        /// Gets the corporate categories.
        /// </summary>
        ObjectRelativeIDs CorporateCategories{ get;}
        /// <summary> 
        /// Gets the personal categories.
        /// </summary>
        ObjectRelativeIDs PersonalCategories{ get;}

    }

    /// <summary> 
    /// Provides access to the DesktopPluginEx object. You use this interface for tasks such as retrieving important information about the DesktopPluginEx object, such as the InfoObject, and determining if the DesktopPlugin supports unmanaged destinations.
    /// </summary>
	public interface ISDesktopPluginEx
    {
        /// <summary> 
        /// Invoked by Enterprise Explorer and Enterprise Administrator just before the object is committed to the Enterprise. It is the last opportunity at which an object can be modified before being added. It indicates if the document object's Commit method is called to add a new object (True) or modify an existing object (False).
        /// </summary>
        /// <param name="bNewObject">A value specifying if the object is new: True or False.</param>
        void PrepareForCommit(bool bNewObject);
        /// <summary> 
        /// Invoked by Enterprise Explorer. It enables the Desktop Plugin to load data dependent upon its InfoObject parent. This method is called by Enterprise Explorer when the Plugin is loaded.
        /// </summary>
        /// <param name="defaultImplementation">The default InfoObject</param>
        /// <param name="newObject">A value specifying if the object is new: True or False.</param>
        void Initialize(InfoObject defaultImplementation, bool newObject);
        /// <summary> 
        /// Invoked by Enterprise Explorer when an object is committed to the Enterprise allowing an item of security to be committed with an object.
        /// </summary>
        /// <param name="pluginSecurity">The DesktopPluginSecurity object</param>
        void AddSecurity(DesktopPluginSecurity pluginSecurity);
        /// <summary> 
        /// Allows you to format a Job Server error message.
        /// </summary>
        /// <param name="errorPropertyBag">Properties object containing the returned errors from the Enterprise COM Job Server error.</param>
        /// <returns>A method that returns a JobServer formatted text message of information pertaining to the error message.</returns>
        string FormatJobServerError(Properties errorPropertyBag );
        /// <summary> 
        /// Invoked by Enterprise Explorer just before the object is copied. The desktop plugin typically makes modifications to the object based on the plugin type.
        /// </summary>
        /// <param name="bNeedFileCopy">A value indicating if the file needs to be copied.</param>
		/// <param name="bCopyWithinCluster">A setting to control whether to assign the privilege to assign rights tokens, held in tokenCopyRequest, to the copied object. True to allow copying within a cluster (need permission to copy server-specific tokens); otherwise False. </param>
        void PrepareForCopy(bool bNeedFileCopy, bool bCopyWithinCluster);
        /// <summary> 
        /// Allows you to run a Desktop Plugin prior to deleting objects, delete reports on the Web Server, remove indexing records from the database.
        /// </summary>
        void PrepareForDelete();
        /// <summary> 
        /// Invoked by Enterprise Explorer after the object is committed to the Enterprise. It indicates if the document object's Commit method is called to add a new object (True) or modify an existing object (False).
        /// </summary>
        /// <param name="bNewObject">A value specifying if the object is new: True or False.</param>
        void AfterCommit(bool bNewObject);
        /// <summary> 
        /// Allows you to delete an object after the Desktop Plugin's DeleteFromFile method has been called and the InfoObject has been deleted from the database.
        /// </summary>
        void AfterDelete();
        /// <summary> 
        /// Invoked by Enterprise Explorer when the object is sent to the Inbox. It allows you to perform any actions required before the object is sent. This method is called by CMS where the parameters for the "Send to Inbox" are known.
        /// </summary>
        void PrepareForSendTo();
        /// <summary> 
        /// Gets or sets a value indicating whether the object is being imported. Enterprise Administrator sets it to True when importing objects from an Import Archive double-clicked from Microsoft Windows Explorer. An NT application plugin determines the type of plugin, creates the plugin, and sets the Importing property to True before calling IDesktopPlugin.Initialize.
        /// </summary>
        bool Importing{set;get;}
        /// <summary> 
        /// Gets the InfoObject in Enterprise.
        /// </summary>
        InfoObject InfoObject{ get;}
        /// <summary> 
        /// Retrieves a String based on the ID passed in from the plugin.Retrieves a global   String.  The String ID strings in the MRS.resx file by convention start with IDS_.
        /// </summary>
        /// <param name="stringID">String Identifier</param>
        /// <returns>The plugin type of descriptive text</returns>
        string GetStringDescription(int stringID);
        /// <summary> 
        /// Gets a value indicating whether the -PlugInType Desktop parameter supports an unmanaged destination.
        /// </summary>
        bool IsUnmanagedDestinationSupported{get; }

    }
}
