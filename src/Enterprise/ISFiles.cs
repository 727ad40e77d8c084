namespace AlraLios.Enterprise
{
	/// <summary>A collection of one or more File objects. The File collection contains binary data, such as word processing documents or spreadsheet reports in their native formats. */ 
	public interface ISFiles
	{
		/// <summary>The number of objects in this collection. */
		int Count { get; }

		/// <summary>
		/// Collection-wide locale; the ML and encrypted Add methods take their own locale string on
		/// each call instead.
		/// </summary>
		CeLocale Locale { get; }

		/// <summary>Reads a file from the local information store cache or the Enterprise InfoStore. Parameter – Variant containing the name of the file or the index of the requested file. Returns a File object. */ 
		File this[object index] { get; }

		/// <summary>Adds a file, returning the File object added to the collection. Parameter 1 – Variant containing the file system path of the local file to be used as the source of the blob in the file system repository.</summary>
		File Add(object localData, int nthFile, object optionalInfo);
		/// <summary>
		/// Shorter Add overloads drop optionalInfo, then nthFile, from the end; localData stays the
		/// first argument.
		/// </summary>
		File Add(object localData, int nthFile);
		File Add(object localData);


		/// <summary>Deletes the specified file from the collection. Parameter – The File object or file name of the file to be deleted.</summary>
		void Delete(object fileToDelete);

		/// <summary>Appends a set of data to a file.</summary>
		void AppendFile(int fileIndex, File pFileToAppend);
		/// <summary>
		/// Takes raw variant data instead of a File object; fileIndex picks the file that is
		/// appended to.
		/// </summary>
		void AppendStream(int fileIndex, object vtStreamData);

		/// <summary>Adds a localized file, returning the File object added to the collection. Parameter 1 – BSTR containing the locale identifier of the locale to assign to the file.
		File AddML(string locale, object localData, int nthFile, object optionalInfo);
		/// <summary>
		/// AddML overloads leave out arguments from the end in the same order as Add; the locale
		/// always comes first.
		/// </summary>
		File AddML(string locale, object localData, int nthFile);
		File AddML(string locale, object localData);

        /// <summary>
        /// Locale-scoped counterpart of Delete, with the locale first.
        /// </summary>
        void DeleteML(string locale, object fileToDelete);

		/// <summary>Adds an encrypted file, returning the File object added to the collection. 
		File AddEncryptedFile(string bstrLocale, object localData, int nthFile, object optionalInfo);
		/// <summary>
		/// Overloads follow the AddML pattern, so bstrLocale stays required even for the shortest
		/// form.
		/// </summary>
		File AddEncryptedFile(string bstrLocale, object localData, int nthFile);
		File AddEncryptedFile(string bstrLocale, object localData);


	}
}
