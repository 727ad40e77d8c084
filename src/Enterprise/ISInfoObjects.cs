namespace AlraLios.Enterprise
{
	/// <summary>The repository contains many infoobjects. Usually, you create and work with a subset of these objects by calling the plug-in-specific query method of the repository or, in the case of creating reports, you can use the FenraBex plug-in. You can make subsets of the objects in the system by calling the Copy method. */ 
	public interface ISInfoObjects
	{
		/// <summary>Encapsulates the integer InfoObjects::Count property. Returns the number of objects in this collection. */
		int Count { get; }
		/// <summary>Encapsulates the InfoStore* InfoObjects::InfoStore property. Returns the reference of the InfoStore. This InfoObjects collection is created from this InfoStore object */
		InfoStore InfoStore { get; }
		/// <summary>Encapsulates the integer InfoObjects::ResultCount property. Returns the total number of matching objects in the in-memory results. */
		int ResultCount { get; }
		/// <summary>Encapsulates the BatchSecurityItems* InfoObjects::BatchSecurityItems property. Allows integrators to use Enterprise Authorization Batch APIs to check rights of objects in this infoobjects collection */
		BatchSecurityItems BatchSecurityItems { get; }

		/// <summary>Retrieves the infoobject currently found in this InfoObjects collection. 
		/// Parameters 
		/// vtIndex (input) – Variant containing the 0-based index into the collection of InfoObjects that has been cached. 
		/// Returns InfoObject – The requested InfoObjects. */
		InfoObject this[object index] { get; }

		/// <summary> Creates a new InfoObject to the collection with the given plug-in information. 
		/// Parameters 
		/// plugin (input) – PluginInfo object representing the plug-in that will manage this infoobject. Specify NULL for infoobjects of Kind" folder". 
		/// Returns InfoObject – The newly-added infoobject. */
		InfoObject Add(PluginInfo plugin);

		/// <summary>Copies the passed-in infoobject to the collection. 
		/// Parameters 
		/// sourceObject (input) – The objects to copy into this collection. 
		/// copyMode (input) – A value specifying what to do when objects with the same names already exist in the repository. 
		/// Returns InfoObject – The newly-added infoobject. */
		InfoObject Copy(InfoObject sourceObject, CeCopyObject copyMode);
		/// <summary>
		/// Overload with no copyMode. The CeCopyObject value that applies when an object with the
		/// same name already exists in the repository is not chosen by the caller here. Pass
		/// copyMode explicitly wherever a name clash is possible. Like the full form, this returns
		/// the newly added infoobject, which may not be sourceObject; further changes belong on the
		/// returned object.
		/// </summary>
		InfoObject Copy(InfoObject sourceObject);


		/// <summary>Deletes the infoobject from this collection only.
		/// Parameters 
		/// objectToDelete (input) – A Variant containing the index of the object to delete. */
		void Delete(object objectToDelete);

		/// <summary>Merges the infoobjects of given infoobjects to this collection only. 
		/// Parameters 
		/// pInfoObjs (input) – The InfoObjects collection to merged. */
		void Merge(InfoObjects pInfoObjs);

		/// <summary>Updates the local memory copies (both localized and non-localized data) with the data in the passed in InfoObject. </summary>
		void Update(InfoObject pSrcObj);

		/// <summary>Adds a new InfoObject of the specified kind to the InfoObjects collection. 
		/// Parameters 
		/// kind (input) – A Kind to choose the plugin after which a new infoobject will be created. 
		/// Returns InfoObject – The newly-added infoobject. */
		InfoObject AddEx(string kind);

		/// <summary>Updates the local memory copies (both localized and non-localized) of an InfoObject with the data in the passed-in InfoObject and saves the information to disk.inserting the data of a localization in this collection with the CUID defined by the given CUID property instead of keeping its current CUID.	*/
		void UpdateWithCUID(InfoObject pSrcObj, string destCUIDToMapTo);

		/// <summary>Serializes the current collection.</summary>
		string Serialize();

		/// <summary>Deserializes the data or localization in this collection with the serialized string.</summary>
		void Deserialize(string serialString);
	}
}
