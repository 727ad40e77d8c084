using System;
namespace AlraLios.Enterprise
{
	/// <summary>Encapsulates the basic metadata and source files for objects such as reports, universes, and folders. */ 
	public interface ISInfoObject
	{
		/// <summary>The title of this infoobject.*/
		string Title { get; set; }

		/// <summary>The description of this infoobject.*/
		string Description { get; set; }

		/// <summary>The properties of this infoobject.*/
		Properties Properties { get; }

		/// <summary>The ID of this infoobject.*/
		int ID { get; }

		/// <summary>Specifies whether or not this infoobject is an instance.*/
		bool Instance { get; }

		/// <summary>The locale of this infoobject.*/
		CeLocale Locale { get; }

		/// <summary>The actions of this infoobject.*/
		Actions Actions { get; }

		/// <summary>The InfoObjects collection this infoobject belongs to.*/
		InfoObjects ParentInfoObjects { get; }

		/// <summary>The picture of this infoobject.*/
		object Picture { get; }

		/// <summary>The files of this infoobject.*/
		Files Files { get; }

		/// <summary>The scheduling information of this infoobject.*/
		SchedulingInfo SchedulingInfo { get; }

		/// <summary>The processing information of this infoobject.*/
		ProcessingInfo ProcessingInfo { get; }

		/// <summary>The security information of this infoobject.*/
		SecurityInfo SecurityInfo { get; }

		/// <summary>Applies a stored delta to this infoobject.*/
		void ApplyDelta(string storedDelta);

		/// <summary>Applies a stored delta to this infoobject using the given delta flags.*/
		void ApplyDeltaEx(string storedDelta, int nDeltaFlags);

		/// <summary>Unlocks this infoobject.*/
		void UnlockNow();

		/// <summary>Serializes this infoobject.*/
		string Serialize();

		/// <summary>Deserializes this infoobject from the serialized string.*/
		void Deserialize(string serialString);

		/// <summary>Returns the time this infoobject was last updated.*/
		System.DateTime GetUpdateTimeStamp();

		/// <summary>Specifies whether or not this infoobject is new.*/
		bool IsNew();

		/// <summary>Removes the files of the given locale.*/
		Files RemoveFiles(string locale);

		/// <summary>Removes the source files.*/
		Files RemoveSourceFiles();

		/// <summary>Returns the plugin interface with the given name.*/
		PluginInterface GetPluginInterface(string interfaceName);

		/// <summary>The plugin interface supported for this type of infoobject such as IReportClientDocument, IRaltaNix, IFolder, etc.*/
		PluginInterface PluginInterface { get; }

		/// <summary>The string representation of this infoobject ID. Read only.*/
		string CUID { get; }

		/// <summary>The globally unique id assigned by the servers.*/
		string GUID { get; }

		/// <summary>The repository ID of the infoobject.*/
		string RUID { get; }

		/// <summary>The parent CUID of this infoobject.*/
		string ParentCUID { get; }

		/// <summary>The progid of the plugin class that handles this object.*/
		string ProgID { get; }

		/// <summary>The InfoObject type of this object.*/
		int ObjectType { get; }

		/// <summary>A reference back to the parent InfoObject. Read only.*/
		InfoObject Parent { get; }

		/// <summary>The Destination object used to send this InfoObject to various destinations. Read only.*/
		Destination SendToDestination { get; }

		/// <summary>The kind of this infoobject. Read only.*/
		string Kind { get; }

		/// <summary>Specifies whether or not this infoobject is dirty.*/
		bool IsDirty { get; }

		/// <summary>Specifies whether or not this infoobject is locked.*/
		bool Locked { get; }

		/// <summary>Lock Status of the Object.*/
		CeLockStatus LockStatus { get; }

		/// <summary>The list of usergroup internal IDs of targets for delivery through the Inbox service.*/
		IDCollection DeliverToInboxPrincipals { get; }

		/// <summary>Used to get/set right for both objects and user and group objects. Unlike securityinfo( which is for users/groups only) this property is for both users/groups and files/inbox/reports.*/
		SecurityInfo2 SecurityInfo2 { get; }

		/// <summary>Read only property returns updated data in a blob*/
		string Delta { get; }

		/// <summary>Object with properties that are useful when Checking in an infoobject with the IBM FileNet Repository, Specific to that repository*/
		LockInfo LockInfo { get; }

		/// <summary> Encapsulates the void InfoObject::DoAction(long windowHandle, long actionID, VARIANT argument) method.
		/// Executes an action on this infoobject.
		/// Notes:Defined by the corresponding plugin*/
		void DoAction(int windowHandle, int actionID, object argument);

		/// <summary>Encapsulates the void InfoObject::QueryProperties(VARIANT properties) method. Queries the specified custom properties of the infoobject and modifies the passed collection to include only the given properties, if not filled already. If passed empty, extracts all the properties supported by the plugin and populates the collection*/
		void QueryProperties(object properties);

		/// <summary>Encapsulates the VARIANT_BOOL InfoObject::Equals(InfoObject* pTargetObj) method. Determines if two infoobjects are equal based on the localizable data only. Returns True if the infoobjects are equal; returns False otherwise.*/
		bool Equals(InfoObject pTargetObj);

		/// <summary>Encapsulates the string InfoObject::GetDeltaEx(long nDeltaFlags) method. Returns updated data in a blob.*/
		string GetDeltaEx(int nDeltaFlags);

		/// <summary>The ID of the parent folder.*/
		int ParentID { get; set; }

		/// <summary>The keywords for this infoobject.*/
		string Keyword { get; set; }

		/// <summary>Encapsulates the void InfoObject::Save() method. Writes all changes to the Information Store. If this InfoObject specifies a valid ID, this method adds it to the repository. If the ID of the InfoObject is 0, it uses the Parent ID property to add the data.*/
		void Save();

		/// <summary>Encapsulates the void InfoObject::DeleteNow() method. Deletes the infoobject from the information store.*/
		void DeleteNow();

		/// <summary>The flag to indicate if the infoobject is marked as read.*/
		bool MarkedAsRead { get; set; }

		/// <summary>Encapsulates the void InfoObject::ReleaseLock() method. Releases the lock on this infoobject.*/
		void ReleaseLock();

		/// <summary>Encapsulates the string InfoObject::GetMLTitle(long lLocaleVal) method. Returns the localized Title string of this InfoObject. Strings are returned based on the Locale code specified. Default strings are returned if the Locale code specified does not match any Locale code in thes system.*/
		string GetMLTitle(int lLocaleVal);

		/// <summary>Encapsulates the string InfoObject::GetMLTitleEx(long lLocaleVal, VARIANT_BOOL bFallBack) method. Returns the localized title of this infoobject. Strings are returned based on the Locale code specified. Default strings are returned if the Locale code doesn't match any Locale code in the system. The specified Locale code is returned if no match is found and fall back to the default locale code is false*/
		string GetMLTitleEx(int lLocaleVal, bool bFallBack);

		/// <summary>A list of locales for which there are translations for the Title string.*/
		object MLTitleLocales { get; }

		/// <summary>Encapsulates the string InfoObject::GetMLDescription(long lLocaleVal) method. Returns the localized Description string of this InfoObject. Strings are returned based on the Locale code specified. Default strings are returned if the Locale code specified does not match any Locale code in thes system.*/
		string GetMLDescription(int lLocaleVal);

		/// <summary>Encapsulates the string InfoObject::GetMLDescriptionEx(long lLocaleVal, VARIANT_BOOL bFallBack) method. Returns the localized Description of an infoobject. Strings are returned based on the Locale code specified. Default strings are returned if the Locale code doesn't match any Locale code in the system. The specified Locale code is returned if no match is found and fall back to the default locale code is false*/
		string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);

		/// <summary>A list of locales for which there are translations for the Description string.*/
		object MLDescriptionLocales { get; }

		/// <summary>The fall back locale of this infoobject.*/
		string FallBackLocale { get; }

		/// <summary>To get a list of files, specifying the local options. this method will return only the latest version of the files.*/
		Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);

		/// <summary>Gets the source files for this infoobject.*/
		Files GetSourceFiles(CeLocaleOptions locOptions);

		/// <summary>Gets a list of locales for which the infoobject has files.*/
		object FileLocales { get; }

		/// <summary>Encapsulates the object InfoObject::GetPicture(CePictureState requestedPicture) method. Returns the picture data for this object.*/
		object GetPicture(CePictureState requestedPicture);

		/// <summary>The data of the picture for this infoobject. If this is an impersonalized object, then this will return the impersonalized picture.*/
		object PluginIcon { get; }

		/// <summary>Gets the customized name of this infoobject if it is body object.*/
		string CustomizedPluginName { get; }

		/// <summary>The parent kind of the infoobject if it is body object.*/
		string ParentKind { get; }

		/// <summary>The specific kind of the infoobject if it is a body object.*/
		string SpecificKind { get; }

		/// <summary>The parent infostore progid of the infoobject if it is body object.*/
		string ParentProgID { get; }

		/// <summary>The specific infostore progid of the infoobject if it is body object.*/
		string SpecificProgID { get; }

		/// <summary>The pointer to Alert IDs */
		AlertNotification AlertNotification { get; }
	}
}
