using System;

namespace AlraLios.Enterprise
{    
    #region Files
    /// <summary>
    /// Summary description for Files.
    /// </summary>
    [CLSCompliant(false)]
    public partial class Files : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISFiles
    {
        private AlraLios.Enterprise.Internal.ISFiles m_Impl;

        #region Constructors
        /// <summary>
        /// Builds a second wrapper around the same underlying COM object. The IUnknown is fetched
        /// and re-typed as the runtime type of m_Impl, so the result is a fresh runtime callable
        /// wrapper rather than the same reference. Disposing the copy then does not release this
        /// instance's m_Impl.
        /// </summary>
        internal ISFiles Interface
        {
            get
            {
                // GetIUnknownForObject adds a reference to the returned pointer. The Release
                // further down balances it once the typed object has been obtained, so the pointer
                // never outlives this getter.
                IntPtr pIUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object o = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnk, m_Impl.GetType()) : m_Impl);
                // Drops only the reference taken by GetIUnknownForObject. The object returned by
                // GetTypedObjectForIUnknown holds its own reference, so it stays valid.
                System.Runtime.InteropServices.Marshal.Release(pIUnk);
                return new Files((Internal.ISFiles) o);
            }
        }

        /// <summary>
        /// Gets the COM CLASS pointer
        /// </summary>
        public Internal.Files COM_CLASS
        {
            get
            {
                return (Internal.Files)this.m_Impl;
            }
        }

        /// <summary>
        /// Gets the COM INTERFACE pointer
        /// </summary>
        public Internal.ISFiles COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        public Files(Internal.ISFiles impl)
        {
            this.m_Impl = impl;
        }

        /// <summary>
        /// Create Files from Interface
        /// </summary>
        /// <param name="impl">Object to wrap</param>
        public Files(ISFiles impl)
        {
            // Only works when impl is really a Files instance. Any other ISFiles implementation
            // makes the cast throw InvalidCastException. The new wrapper takes its own reference,
            // so disposing either one leaves the other usable.
            AlraLios.Enterprise.Internal.ISFiles source = ((Files)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            this.m_Impl = (AlraLios.Enterprise.Internal.ISFiles)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~Files()
        {
            // The finalizer reuses Dispose, so a wrapper that was never disposed still releases
            // its COM reference when it is collected. Once Dispose has run, SuppressFinalize keeps
            // this from running a second time.
            this.Dispose();
        }
        #endregion

        /// <summary>
		/// Return an enumerator for use with the For Each syntax
		/// </summary>
		/// <returns>The system IEnumerator interface</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// The enumerator captures the COM enumerator, not this wrapper. Disposing the Files
			// object while a foreach is still running leaves the enumerator holding its own COM
			// reference. There is no disposed check here, so calling this after Dispose throws
			// NullReferenceException rather than ObjectDisposedException.
			System.Collections.IEnumerator ret = new FilesEnum(this.m_Impl.GetEnumerator());
			// KeepAlive stops the runtime callable wrapper from being collected, and finalized,
			// while the COM call above is still in progress. The same pattern follows every COM
			// call in these classes.
			System.GC.KeepAlive(this.m_Impl);
			return ret;
		}

		/// <summary>
		/// Releases the internal implementation object
		/// </summary>
		public virtual void Dispose()
		{
			// The null check makes Dispose idempotent. Calling it twice, or calling it from the
			// finalizer after an explicit Dispose, releases the COM object only once.
			if (this.m_Impl != null)
			{
				// ReleaseComObject decrements the wrapper's reference count on the COM object. Any
				// other managed reference to the same wrapper, such as one handed out through
				// COM_INTERFACE or shared through the ISFiles constructor, becomes unusable
				// afterwards.
				if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Get File object reference for the specified index/key
        /// </summary>
        public File this[object index]
        {
            get
            {
                // Every member that touches m_Impl guards against use after Dispose in the same
                // way, except GetEnumerator and the COM_CLASS and COM_INTERFACE getters.
                if (this.m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                Internal.ISFile ret = m_Impl[index];
                System.GC.KeepAlive(this.m_Impl);
                // A null item from the COM collection is passed back as null rather than being
                // wrapped. Every method that returns an element in these classes does the same.
                if (ret==null)
                    return null;
                else
                    return new File(ret);
            }
        }

        #region Methods
		/// <summary>
		///  Add adds a new File object to the Files collection, targeting the optionally specified file
		///  or the first file by default.  Additional file objects can be added to the Files collection
		///  through the use of append methods.
		/// </summary>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <param name="nthFile">The file that will receive the new File object.  0 indicates first file, and going up from there we have alternate files.</param>
		/// <param name="optionalInfo">A file operation optional information object to be used in case of infostore errors, abortions, etc.</param>
		/// <returns>A File that was added.</returns>
        public File Add(object localData, int nthFile, object optionalInfo)
        {
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // optionalInfo must be a FileOpOptionalInfo or null. Any other type throws
            // InvalidCastException at the cast. When it is null, null is forwarded as the
            // optional info, as the two-argument overload does.
            Internal.ISFile ret = this.m_Impl.Add(localData,nthFile,optionalInfo == null ? null : ((FileOpOptionalInfo)optionalInfo).COM_INTERFACE);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		///  Add adds a new File object to the Files collection, targeting the optionally specified file
		///  or the first file by default.  Additional file objects can be added to the Files collection
		///  through the use of append methods.
		/// </summary>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <param name="nthFile">The file that will receive the new File object.  0 indicates first file, and going up from there we have alternate files.</param>
		/// <returns>A File that was added.</returns>
        public File Add(object localData, int nthFile)
        {
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // Passes null straight through as the optional info, which avoids the cast and
            // property access done in the three-argument overload.
            Internal.ISFile ret = this.m_Impl.Add(localData,nthFile,null);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		///  Add adds a new File object to the Files collection, targeting the optionally specified file
		///  or the first file by default.  Additional file objects can be added to the Files collection
		///  through the use of append methods.
		/// </summary>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <returns>A File that was added.</returns>
        public File Add(object localData)
        {
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // The default target index is 1, not 0, even though the parameter documentation
            // describes 0 as the first file. The AddML and AddEncryptedFile shortcuts use the same
            // default.
            Internal.ISFile ret = this.m_Impl.Add(localData,1,null);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		/// Delete removes the specified File from the Files collection.
		/// </summary>
		/// <param name="fileToDelete">The actual file object to delete.</param>
		/// 
        public void Delete(object fileToDelete)
        {
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // A File wrapper is unwrapped to its COM interface before the call. Any other value,
            // such as a raw COM object or an index, is forwarded unchanged for the COM side to
            // interpret.
            if (fileToDelete is File)
            {
                this.m_Impl.Delete(((File)fileToDelete).COM_INTERFACE);
            }
            else
            {
                this.m_Impl.Delete(fileToDelete);
            }
            System.GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// AppendFile creates a copy of a File object, placing it in the specified file... the
		/// new file is appended to the specified file, even if it already had a file. It is considered an alternate version of the original source file.
		/// </summary>
		/// <param name="fileIndex">The index of the file to store the content in. </param>
		/// <param name="pFileToAppend">The file to append.</param>
		/// 
        public void AppendFile(int fileIndex, File pFileToAppend)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // This passes COM_CLASS, which casts to Internal.File. pFileToAppend must therefore
            // wrap a COM object of that class, and a null argument throws NullReferenceException.
            this.m_Impl.AppendFile(fileIndex,pFileToAppend.COM_CLASS);
            System.GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// AppendStream allows the developer to create a new File object from a local path or local data.
		/// The new file is appended to the specified file, even if it already had a file. It is considered an alternate version of the original source file.
		/// </summary>
		/// <param name="fileIndex">The index of the file to store the content in. </param>
		/// <param name="vtStreamData">A stream containing the actual image/program data.</param>
		/// 
        public void AppendStream(int fileIndex, object vtStreamData)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.AppendStream(fileIndex,vtStreamData);
            System.GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// AddML extends the Add method to include multiple languages.
		/// </summary>
		/// <param name="locale">The locale to add the object in.</param>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <param name="nthFile">The file that will receive the new File object.  0 indicates first file, and going up from there we have alternate files.</param>
		/// <param name="optionalInfo">An optional info object.</param>
		/// <returns>The File object that was added.</returns>
        public File AddML(string locale, object localData, int nthFile, object optionalInfo)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // Unlike Add, optionalInfo here is forwarded as is, without being unwrapped from
            // FileOpOptionalInfo. What the COM side accepts is left to it.
            Internal.ISFile ret = this.m_Impl.AddML(locale,localData,nthFile,optionalInfo);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		/// AddML extends the Add method to include multiple languages.
		/// </summary>
		/// <param name="locale">The locale to add the object in.</param>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <param name="nthFile">The file that will receive the new File object.  0 indicates first file, and going up from there we have alternate files.</param>
		/// <returns>The File object that was added.</returns>
        public File AddML(string locale, object localData, int nthFile)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            Internal.ISFile ret = this.m_Impl.AddML(locale,localData,nthFile,null);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		/// AddML extends the Add method to include multiple languages.
		/// </summary>
		/// <param name="locale">The locale to add the object in.</param>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <returns>The File object that was added.</returns>
        public File AddML(string locale, object localData)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // As with Add(localData), this targets index 1 and passes no optional info.
            Internal.ISFile ret = this.m_Impl.AddML(locale,localData,1,null);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		/// DeleteML extends the Delete method to return everything to the original state.
		/// </summary>
		/// <param name="locale">The locale to delete all objects from.</param>
		/// <param name="fileToDelete">The file to remove.</param>
		/// 
        public void DeleteML(string locale, object fileToDelete)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // fileToDelete is passed unchanged. A File wrapper is not unwrapped here, as it is in
            // Delete.
            this.m_Impl.DeleteML(locale,fileToDelete);
            System.GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// AddEncryptedFile adds an encrypted version of a file object to the Files collection, targeting the optionally specified file
		/// or the first file by default.  Additional file objects can be added to the Files collection
		/// through the use of append methods.
		/// </summary>
		/// <param name="bstrLocale">The locale to add the object in.</param>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <param name="nthFile">The file that will receive the new File object.  0 indicates first file, and going up from there we have alternate files.</param>
		/// <param name="optionalInfo">The optional info for the file operation.</param>
		/// <returns>A File that was added.</returns> 
        public File AddEncryptedFile(String bstrLocale, Object localData, int nthFile, Object optionalInfo)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // optionalInfo is forwarded without unwrapping, as it is in AddML.
            Internal.ISFile ret = this.m_Impl.AddEncryptedFile(bstrLocale,localData,nthFile,optionalInfo);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		/// AddEncryptedFile adds an encrypted version of a file object to the Files collection, targeting the optionally specified file
		/// or the first file by default.  Additional file objects can be added to the Files collection
		/// through the use of append methods.
		/// </summary>
		/// <param name="bstrLocale">The locale to add the object in.</param>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <param name="nthFile">The file that will receive the new File object.  0 indicates first file, and going up from there we have alternate files.</param>
		/// <returns>A File that was added.</returns> 
        public File AddEncryptedFile(String bstrLocale, Object localData, int nthFile)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            Internal.ISFile ret = this.m_Impl.AddEncryptedFile(bstrLocale,localData,nthFile,null);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}

		/// <summary>
		/// AddEncryptedFile adds an encrypted version of a file object to the Files collection, targeting the optionally specified file
		/// or the first file by default.  Additional file objects can be added to the Files collection
		/// through the use of append methods.
		/// </summary>
		/// <param name="bstrLocale">The locale to add the object in.</param>
		/// <param name="localData">The content to store - either a string (containing the path, or actual image/program data) or a stream containing the actual image/program data.  If a string, it specifies the local path to the file</param>
		/// <returns>A File that was added.</returns> 
        public File AddEncryptedFile(String bstrLocale, Object localData)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // Defaults to index 1 and no optional info, matching the other single-content
            // overloads.
            Internal.ISFile ret = this.m_Impl.AddEncryptedFile(bstrLocale,localData,1,null);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new File(ret);
		}
		#endregion
		#region Properties
		/// <summary> Count returns the number of objects in the collection. </summary>
        public int Count
        {
            get
            {
                if (this.m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                int count = this.m_Impl.Count;
                System.GC.KeepAlive(this.m_Impl);
                return count;
            }
        }

		/// <summary> Locale provides the locale for the language in which the specified File object is acting. </summary>
        public CeLocale Locale
        {
            get
            {
                if (this.m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                CeLocale ret = this.m_Impl.Locale;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
        }
        #endregion

        #region Files Enumerator class
        /// <summary>
        /// This is a thin adapter that wraps each COM element in a managed File. It holds its own
        /// reference to the COM enumerator, independent of the Files wrapper's lifetime.
        /// </summary>
        private class FilesEnum : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator m_Impl;

            internal FilesEnum(System.Collections.IEnumerator e)
            {
                this.m_Impl = e;
            }

            /// <summary>
            /// Moves to the next element in the Files collection for use with the For Each syntax
            /// </summary>
            /// <returns
            /// >True if the next element is valid, false otherwise</returns>
            public bool MoveNext()
            {
                bool ret = this.m_Impl.MoveNext();
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }

            /// <summary>
            /// Resets the enumerator to the beginning
            /// </summary>
            public void Reset()
            {
                this.m_Impl.Reset();
                System.GC.KeepAlive(this.m_Impl);
            }

            /// <summary>
            /// Gets the current element in the Files collection
            /// </summary>
            public object Current
            {
                get
                {
                    // Each read of Current builds a new File wrapper. Reading it twice for the
                    // same position gives two distinct objects over one COM item. The COM element
                    // is cast to Internal.ISFile, so a non-file element would throw
                    // InvalidCastException.
                    object ret = new File((Internal.ISFile)this.m_Impl.Current);
                    System.GC.KeepAlive(this.m_Impl);
                    return ret;
                }
            }
        }
        #endregion

    }
    
    #endregion

}
