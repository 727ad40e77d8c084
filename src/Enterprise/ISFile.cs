namespace AlraLios.Enterprise
{
	/// <summary>Encapsulates one blob of data in a File collection. This data blob is the same format as the InfoObject.getDelta method. Files can either be the sources of a node, that is used to publish the node itself, or can be files produced by publishing the source files by plugins. */ 
	public interface ISFile
	{
		/// <summary>The name of this file.</summary>
		string Name { get; }
		/// <summary>The nth-file of this file.</summary>
		int NthFile { get; }
		/// <summary>The StreamingFile object containing this file's information. Equals NULL if this file is not streamed.</summary>
		StreamingFile StreamingFile { get; }
		/// <summary>Gets the size of this file.</summary>
		int Size { get; }
		/// <summary>The StreamingUploadFile object containing this file's information. Equals NULL if this file is not stream-uploaded.</summary>
		StreamingUploadFile StreamingUpload { get; }
		/// <summary>The actual name of this file. Equals "" if the file is not encrypted.</summary>
		string ActualName { get; }

		/// <summary>Copies the contents of a file in the file set into a local file. Returns the name of the local file created, if it is not provided.</summary>
		void CopyTo(ref object localData);

		/// <summary>Updates a blob in an existing file or creates a new blob with the full-path in the file set.</summary>
		void Overwrite(object localData, object optionalInfo);
		/// <summary>
		/// Overload of Overwrite with no optionalInfo argument.
		/// </summary>
		void Overwrite(object localData);

		/// <summary>Offers a method of uploading a file stream bypassing ISFile.Overwrite to the InfoStore.</summary>
		StreamingUploadFile StreamingOverwrite(int size, object optionalInfo);
		/// <summary>
		/// Overloads of StreamingOverwrite that leave out optionalInfo, or both size and
		/// optionalInfo; the upload object is still returned.
		/// </summary>
		StreamingUploadFile StreamingOverwrite(int size);
		StreamingUploadFile StreamingOverwrite();

		/// <summary>
		/// Same arguments as Overwrite, with a locale string in front to pick which locale's blob
		/// is written.
		/// </summary>
		void OverwriteML(string bstrLocale, object localData, object optionalInfo);
		void OverwriteML(string bstrLocale, object localData);

		/// <summary>
		/// Check this before relying on ActualName, which is "" for a file that is not encrypted.
		/// </summary>
		bool IsFileEncrypted();
	}

}
