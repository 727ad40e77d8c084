namespace AlraLios.Enterprise
{
	/// <summary>An InfoStore object provides information about files, folders, reports, shortcuts, and many other infoobjects in the repository. The InfoObjects collection is a type of repository that stores files and other report templates. The main objects in the repository are files, folders, and reports. */ 
	public interface ISInfoStore
	{
		/// <summary>Encapsulates the EnterpriseSession* InfoStore::EnterpriseSession property. Returns the reference of the Enterprise session */
		EnterpriseSession EnterpriseSession { get; }

		/// <summary>Encapsulates the PluginManager* InfoStore::PluginManager property. Returns the PluginManager Reference, corresponding to Plugins registered for the current SI List*/
		PluginManager PluginManager { get; }

		/// <summary>Encapsulates the integer InfoStore::SessionFolderID property. Returns the Enterprise ID of Session folder For each Session a new Session folder is created under the SI_USERS/regular account which can be used as a Temporary holding for all the Temporary InfoObjects*/ 
		int SessionFolderID { get; }

		/// <summary>Encapsulates the InfoObjects* InfoStore::DerivedKeys property. Used to query whether a list of kinds can be created*/
		InfoObjects DerivedKeys { get; }

		/// <summary>Executes a query on the data source. Encapsulates the InfoObjects* InfoStore::Query(LPCTSTR query) method. Parameters query (input) - Query string. Returns InfoObjects - Collection of InfoObjects returned from the given query string*/
		InfoObjects Query(string query);

		/// <summary>Commits data either as an update to the objects in the given infoobjects collection if they already exist in the system or as a new entry if they don't already exist.  
		///Encapsulates the void InfoStore::Commit(InfoObjects* pInfoObjects) method. 
		/// Parameters 
		/// infoObjects (input) – The InfoObjects to commit to the database or repository.*/
		void Commit(InfoObjects infoObjects);

		/// <summary>Saves one of the objects in the infoobjects collection as a scheduler entry.
		/// Encapsulates the void InfoStore::Schedule(InfoObjects* pInfoObjects) method.
		/// Parameters 
		/// infoObjects (input) – The InfoObjects to save the scheduling data. */
		void Schedule(InfoObjects infoObjects);

		/// <summary>Creates a new InfoObjects object that can be populated as a query and passed to the Commit or Schedule methods. 
		/// Encapsulates the InfoObjects* InfoStore::NewInfoObjectCollection() method. 
		/// Returns InfoObjects – The newly created InfoObjects collection.*/
		InfoObjects NewInfoObjectCollection();

		/// <summary>Creates a new Properties object that can be populated as a query and passed to the specialized StaticQuery methods in the Property Query Service. 
		/// Encapsulates the Properties* InfoStore::NewPropertyCollection (BSTR reserved) method. 
		/// Parameters 
		///  reserved (input) – Reserved property 
		/// Returns Properties – The newly created Properties collection. */
		Properties NewPropertyCollection(string reserved);
		/// <summary>
		/// Overload without the reserved argument. The returned Properties collection is newly
		/// created. It is meant to be filled in as a query and handed to the StaticQuery methods,
		/// the same way NewInfoObjectCollection supplies a collection for Commit or Schedule.
		/// </summary>
		Properties NewPropertyCollection();

		/// <summary>Commits all objects or none in the passed-in collection. 
		/// Encapsulates the void InfoStore::CommitBatch(InfoObjects* pISICol) method. 
		/// Parameters 
		///pISICol (input) – The InfoObjects to commit all at once (in a batch)*/
		void CommitBatch(InfoObjects pISICol);

		/// <summary>This method returns the last failed transaction object id. 
		/// Encapsulates the long InfoStore::GetLastFailedObjectID() method */
		int GetLastFailedObjectID();

		/// <summary>Encapsulates the void InfoStore::SendTo(InfoObjects* pInfoObjects) method. 
		/// Creates and delivers the passed-in InfoObjects to one or more locations.
		///Parameters
		/// infoObjects (input) – The InfoObjects collection containing the file to send. This value points to the query, report, file, or other infoobjects to send to an email address or Enterprise InfoStore. */
		void SendTo(InfoObjects infoObjects);

		/// <summary>Delivers an InfoObject to the specified usergroups. Encapsulates the void InfoStore::DeliverToInbox(InfoObjects*  pInfoObjects) method. 
		/// Parameters 
		/// infoObjects (input) – The InfoObject to deliver; the ccCOMCELLENG instance should have Destination::AddInboxPrincipals() and InfoObject::DeliverToInboxPrincipals set up before this method is called. */
		void DeliverToInbox(InfoObjects infoObjects);

		/// <summary>Unlocks infoobjects in the given collection.Encapsulates the void InfoStore::UnlockNow(InfoObjects* pInfoObjects) method. Parameters CollInfoObjs (input) - the collection of infoobjects to unlock. If no objects are specified, this method unlocks all the objects the current user has already locked.</summary>
		void UnlockNow(InfoObjects pInfoObjects);

		/// <summary>Groups multiple strings with queries separated by a ";" into a InfoObjectsCollections and returns a new InfoObjectsCollections. Encapsulates the InfoObjectsCollections* InfoStore::BatchQuery(VARIANT bstrStringArray) method. Parameters bstrStringArray (input) - VARIANT_ARRAY containing the list of queries. Returns InfoObjectsCollections - InfoObjectsCollections of the result of the list of queries corresponding to the ordering in the input.*/
		InfoObjectsCollections BatchQuery(object bstrStringArray);
	}
}
