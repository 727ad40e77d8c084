/*
 * Wraps an info-object COM interface in a managed class. Most of its members throw
 * ObjectDisposedException once the wrapper is disposed, and otherwise forward to the wrapped
 * interface, putting returned COM sub-objects in their managed classes. Factory picks the runtime
 * class. It follows an object's kind through its parent collection, info store and plugin manager
 * to a class name, caches the result per kind in a shared static table, and builds that class from
 * this assembly when it exists. Dispose, called directly or by the finalizer, releases the COM
 * reference once. The nested StreamContent class copies the content of the file at index 1 of the
 * object's Files, either into caller buffers across repeated calls or straight into a stream.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.IO;
	using System.Globalization;
	using System.Reflection;

	public partial class InfoObject : System.MarshalByRefObject, ISInfoObject, IDisposable
	{
        /// <summary>
        /// The wrapped interface. It is null after Dispose or when the parameterless constructor
        /// was used, and that null is the state the guarded members test for.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISInfoObject m_Impl;
        /// <summary>
        /// One cached lookup result for an object kind. It holds the assembly that contains the
        /// resolved class, or null when no class was found, plus the last class name tried.
        /// </summary>
        private class PluginEntry
		{
			public System.Reflection.Assembly plgAssembly;
			public string className;

            public PluginEntry(System.Reflection.Assembly assembly, string classN)
			{
				plgAssembly = assembly;
				className = classN;
			}
		}
        /// <summary>
        /// Maps each kind string to its PluginEntry. Entries are only ever added, so each kind is
        /// resolved at most once while the table lives.
        /// </summary>
        private static System.Collections.Hashtable s_pluginMap;
        /// <summary>
        /// Each of these three suffixes starts with ", " and is cut from this assembly's own
        /// display name in the static constructor.
        /// </summary>
        private static string s_pluginVersion;
        private static string s_pluginPubToken;
        private static string s_pluginCulture;
		
		/// <summary>
		/// Runs once before the type is first used. It relies on FullName listing Version, Culture
		/// and PublicKeyToken in that order, with each field but the last ended by a comma.
		/// </summary>
		static InfoObject()
		{
			// The Synchronized wrapper makes single Hashtable calls thread-safe. The
			// check-then-add sequence in Factory still depends on s_objLock.
			s_pluginMap = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
			string expathPluginAssembly = System.Reflection.Assembly.GetExecutingAssembly().FullName;
			// Cuts from "Version" up to the next comma. For example, "Name, Version=a.b.c.d,
			// Culture=c, PublicKeyToken=t" gives ", Version=a.b.c.d".
			int index = expathPluginAssembly.IndexOf("Version");
			int commaIndex = expathPluginAssembly.IndexOf(',', index);

			s_pluginVersion = ", " + expathPluginAssembly.Substring(index, commaIndex - index);

			// The Culture field is cut the same way, ending at the comma before PublicKeyToken.
			index = expathPluginAssembly.IndexOf("Culture");
			commaIndex = expathPluginAssembly.IndexOf(',', index);
			s_pluginCulture = ", " + expathPluginAssembly.Substring(index, commaIndex - index);

			// PublicKeyToken is the last field, so its substring runs to the end of the name with
			// no comma search.
			int publicTokenIndex = expathPluginAssembly.IndexOf("PublicKeyToken");
			s_pluginPubToken = ", " + expathPluginAssembly.Substring(publicTokenIndex);
            // The lock object is assigned here rather than by an initializer. The static
            // constructor finishes before Factory can run, so the lock is never null when taken.
            s_objLock = new object ();
		}

        /// <summary>
        /// Serialises Factory's cache read, plugin resolution and table insert across threads.
        /// Because it is public, other code can also lock on it.
        /// </summary>
        public static object s_objLock;

        /// <summary>
        /// Takes impl as it is, without adding a COM reference, so Dispose later releases the
        /// caller's reference.
        /// </summary>
        public InfoObject(AlraLios.Enterprise.Internal.ISInfoObject impl)
        {
            m_Impl = impl;
        }

        /// <summary>
        /// Returns the most specific wrapper for impl: an instance of the class cached for
        /// impl.Kind when that class exists in this assembly and can be built, otherwise a plain
        /// InfoObject. Every exception is swallowed, so a non-null wrapper always comes back. A
        /// failure before the table insert leaves the kind uncached, and it is resolved again on
        /// the next call.
        /// </summary>
        internal static InfoObject Factory(AlraLios.Enterprise.Internal.ISInfoObject impl)
        {
            try
            {
                PluginEntry entry = null;

                // The cache check and the resolution both run under this lock. Two threads asking
                // for the same new kind therefore cannot both resolve it and both call Add, which
                // would throw on the duplicate key.
                lock(s_objLock)
                {
                    // The cache key is the kind string, compared by the Hashtable's default
                    // case-sensitive comparer.
                    string kind = impl.Kind;
                    entry = (PluginEntry) s_pluginMap[kind];

                    if (entry == null)
                    {
                        lock (s_pluginMap)
                        {
                            // Reads the table again after taking its own lock, so a kind added in
                            // the meantime is not resolved a second time.
                            entry = (PluginEntry) s_pluginMap[kind];

                            if (entry == null)
                            {
                                // The plugin manager is reached through the parent collection and
                                // then the info store. impl itself is not released here, because
                                // it becomes the wrapped object of the result.
                                AlraLios.Enterprise.Internal.ISInfoObjects parent = impl.ParentInfoObjects;
                                AlraLios.Enterprise.Internal.ISInfoStore istore = parent.InfoStore;
                                // Each intermediate wrapper is released as soon as the next object
                                // has been taken from it. The IsComObject test is needed because
                                // ReleaseComObject throws for managed objects.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(parent)) System.Runtime.InteropServices.Marshal.ReleaseComObject(parent);
                                AlraLios.Enterprise.Internal.ISPluginManager iplugM = istore.PluginManager;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(istore)) System.Runtime.InteropServices.Marshal.ReleaseComObject(istore);

                                // plugInfo supplies the category and ProgID that together name the
                                // managed class.
                                AlraLios.Enterprise.Internal.ISPluginInfo plugInfo = iplugM.get_PluginInfo(kind);
                                if (System.Runtime.InteropServices.Marshal.IsComObject(iplugM)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iplugM);
                                string category = plugInfo.Category;
                                // Upper-cases only the first character, so "folder" becomes
                                // "Folder". An empty category makes Substring(0, 1) throw; the
                                // outer catch then returns a plain InfoObject and nothing is
                                // cached.
                                category = category.Substring(0, 1).ToUpper() + category.Substring(1);

                                string progID = plugInfo.ProgID;

                                // Splits the ProgID at its first period: "Abc.Report" gives
                                // envPath "Abc." and plgName "Report". With no period, IndexOf
                                // returns -1, so envPath is empty and plgName is the whole ProgID.
                                int periodIndex = progID.IndexOf('.');

                                string envPath = progID.Substring(0, periodIndex + 1);
                            
                                // We may throw this one away
                                string secondTry = null;

                                // An empty prefix, or the "WeltaRen." prefix, does not
                                // name a single managed namespace, so two namespace roots are
                                // tried in turn.
                                if (envPath.Length == 0 || envPath == "WeltaRen.")
                                {
                                    // Could be either, so we will try both
                                    envPath = "AlraLios.Enterprise.";
                                    // With these roots, ProgID "WeltaRen.Report" in category
                                    // "Folder" is tried first as
                                    // "AlraLios.Enterprise.Folder.Report", then under the
                                    // secondTry root with the same category and name.
                                    secondTry = "BusinessObjects.Enterprise.";
                                }

                                // Any other prefix stays as the namespace root, so "Abc.Report" in
                                // category "Folder" is looked up as "Abc.Folder.Report".
                                envPath = envPath + category + ".";
                                // plgName is everything after the first period, including any
                                // further periods.
                                string plgName = progID.Substring(periodIndex + 1);

                                // plugInfo is released only after both of its values have been
                                // read.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(plugInfo)) System.Runtime.InteropServices.Marshal.ReleaseComObject(plugInfo);

                                // The full display name the plugin assemblies were once loaded by;
                                // the plugin classes are now found in this assembly by their class
                                // name (envPath + plgName) below.
                                string binPath = envPath + plgName + s_pluginVersion + s_pluginCulture + s_pluginPubToken;
                                // Stays null unless a class named envPath + plgName is found. The
                                // lookup searches only this assembly and ignores case. GetType
                                // with throwOnError false returns null for a missing name instead
                                // of throwing.
                                System.Reflection.Assembly pluginAssembly = null;
                                try
                                {
                                    // A failed load is treated as "no plugin" and is not treated
                                    // as an error.
                                    // The plug-in parts are built into this one assembly: look the class up here.
                                    pluginAssembly = System.Reflection.Assembly.GetExecutingAssembly().GetType(envPath + plgName, false, true) == null ? null : System.Reflection.Assembly.GetExecutingAssembly();
                                }
                                catch (System.Exception)
                                {
                                    pluginAssembly = null;
                                }
                                // The second root is tried only for the empty or "WeltaRen."
                                // prefix; every other prefix gets a single attempt.
                                if (null == pluginAssembly)
                                {
                                    if (null != secondTry)
                                    {
                                        // envPath is rebuilt so that the class name stored below
                                        // names the second attempt.
                                        envPath = secondTry + category + ".";
                                        binPath = envPath + plgName + s_pluginVersion + s_pluginCulture + s_pluginPubToken;
                                        try
                                        {
                                            pluginAssembly = System.Reflection.Assembly.GetExecutingAssembly().GetType(envPath + plgName, false, true) == null ? null : System.Reflection.Assembly.GetExecutingAssembly();
                                        }
                                        catch (System.Exception)
                                        {
                                            pluginAssembly = null;
                                        }
                                    }
                                    
                                }
                                // The entry is cached even when pluginAssembly is null. A kind
                                // with no matching class is therefore not looked up again, and
                                // later calls go straight to the plain InfoObject.
                                entry = new PluginEntry(pluginAssembly, envPath + plgName);
                                // No duplicate key can arise here, because the kind was absent
                                // under the same locks a moment earlier.
                                s_pluginMap.Add(kind, entry);
                            }
                        }
                    }

                    if (null != entry)
                    {
                        // A null plgAssembly means this kind has no class of its own.
                        if (null != entry.plgAssembly)
                        {
                            // The resolved class is expected to take one PluginInterface argument;
                            // a wrapper around impl is passed as that sole argument.
                            PluginInterface plgInterface = new PluginInterface(impl);
                            object[] parameters = new object[]
                                {
                                    plgInterface
                                };

                            // ignoreCase is true here as in the lookup, so the class name matches
                            // however its case was written in the ProgID and category.
                            object obj = entry.plgAssembly.CreateInstance(entry.className
                                                                        , true
                                                                        , BindingFlags.Default
                                                                        , null
                                                                        , parameters
                                                                        , null
                                                                        , null);

                            // A built object that does not derive from InfoObject makes the cast
                            // throw, and the catch turns that into a plain InfoObject.
                            if (null != obj)
                            {
                                return (InfoObject) obj;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }

            // Reached when the kind has no class, when construction returned null, or when
            // anything above threw.
            return new InfoObject (impl);
        }

        /// <summary>
        /// Takes its own reference to the COM object of another InfoObject, so disposing either one
        /// leaves the other usable. impl must be an InfoObject, or the cast throws.
        /// </summary>
        public InfoObject (ISInfoObject impl)
		{
            AlraLios.Enterprise.Internal.ISInfoObject source = ((InfoObject)impl).COM_INTERFACE;
            // GetIUnknownForObject adds a reference to the unmanaged interface. The Release below
            // balances it, leaving only what the typed wrapper holds.
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            // A COM source gets a typed managed wrapper of the source's runtime type, built from
            // the raw pointer. A managed implementation is shared as the same instance, so neither
            // side's Dispose releases it.
            m_Impl = (AlraLios.Enterprise.Internal.ISInfoObject)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
		}
		/// <summary>
		/// The finalizer runs Dispose so that a wrapper nobody disposed still gives up its COM
		/// reference. An explicitly disposed object never reaches here, because Dispose suppresses
		/// finalization.
		/// </summary>
		~InfoObject ()
		{
			Dispose();
		}
	
		/// <summary>
		/// Can be called more than once, since the null check makes later calls skip the release.
		/// It is virtual so that classes built by Factory can extend it.
		/// </summary>
		public virtual void Dispose()
		{
			if(m_Impl!= null)
			{	
				// ReleaseComObject drops this wrapper's reference, while managed implementations
				// are left alone.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				// Setting the field to null is what makes every guarded member throw
				// ObjectDisposedException from now on.
				m_Impl = null;
			}	
			System.GC.SuppressFinalize(this);
		}
	
		/// <summary>
		/// Reads Title, so it throws ObjectDisposedException after Dispose.
		/// </summary>
		public override string ToString()
		{
			return this.Title;
		}

	
		/// <summary>
		/// Like most members below, each accessor first throws ObjectDisposedException if the
		/// wrapper is disposed. It then forwards to the wrapped interface and calls GC.KeepAlive on
		/// the field after the call.
		/// </summary>
		public string Title
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.Title;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
            set
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.Title = value;
                System.GC.KeepAlive(m_Impl);
            }
		}


	
		public string Description
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.Description;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
            set
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.Description = value;
                System.GC.KeepAlive(m_Impl);
            }
		}


	
		/// <summary>
		/// All three arguments pass through unchanged; the window handle is carried as an int.
		/// </summary>
		public void DoAction(int  windowHandle,
                            int  actionID,
                            object   argument)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.DoAction(windowHandle, actionID, argument);
            System.GC.KeepAlive(m_Impl);
		}


	
		public void QueryProperties(object properties)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.QueryProperties(properties);
            System.GC.KeepAlive(m_Impl);
		}


	
		/// <summary>
		/// Compares against the target's COM_CLASS. A null target throws NullReferenceException
		/// before the call, and a disposed target passes null. A target wrapping another
		/// implementation makes that cast throw InvalidCastException.
		/// </summary>
		public bool Equals(InfoObject pTargetObj)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            bool boolValue = this.m_Impl.Equals(pTargetObj.COM_CLASS);
            System.GC.KeepAlive(m_Impl);
            return boolValue;
                }

	
		public int  ParentID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                int intValue = this.m_Impl.ParentID;
                System.GC.KeepAlive(m_Impl);
                return intValue;
            }
            set
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.ParentID = value;
                System.GC.KeepAlive(m_Impl);
            }
		}


	
		public string Keyword
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.Keyword;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
            set
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.Keyword = value;
                System.GC.KeepAlive(m_Impl);
            }
		}


	
		public void  Save()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.Save();
            System.GC.KeepAlive(m_Impl);
		}


	
		public void  DeleteNow()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.DeleteNow();
            System.GC.KeepAlive(m_Impl);
		}


	
		public bool MarkedAsRead
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                bool boolValue = this.m_Impl.MarkedAsRead;
                System.GC.KeepAlive(m_Impl);
                return boolValue;
            }
            set
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.MarkedAsRead = value;
                System.GC.KeepAlive(m_Impl);
            }
		}


	
		public void  ReleaseLock()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.ReleaseLock();
            System.GC.KeepAlive(m_Impl);
		}


	
		public void  ApplyDelta(string  storedDelta)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.ApplyDelta(storedDelta);
            System.GC.KeepAlive(m_Impl);
		}


	
		public void  UnlockNow()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.UnlockNow();
            System.GC.KeepAlive(m_Impl);
		}


	
		public string  Serialize()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            string myStringValue = this.m_Impl.Serialize();
            System.GC.KeepAlive(m_Impl);
            return myStringValue;
                }

	
		public void  Deserialize(string  serialString)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.Deserialize(serialString);
            System.GC.KeepAlive(m_Impl);
		}


	
		public System.DateTime  GetUpdateTimeStamp()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            System.DateTime myValue = this.m_Impl.GetUpdateTimeStamp();
            System.GC.KeepAlive(m_Impl);
            return myValue;
                }

	
		public bool  IsNew()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            bool boolValue = this.m_Impl.IsNew();
            System.GC.KeepAlive(m_Impl);
            return boolValue;
                }

	
		public void  ApplyDeltaEx(string  storedDelta,
								  int  nDeltaFlags)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.ApplyDeltaEx(storedDelta, nDeltaFlags);
            System.GC.KeepAlive(m_Impl);
        }

	
		public Files RemoveFiles(string  locale)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            AlraLios.Enterprise.Internal.ISFiles files = this.m_Impl.RemoveFiles(locale);
            System.GC.KeepAlive(m_Impl);
            // A null COM result stays null instead of becoming an empty wrapper. Each non-null
            // call builds a new Files wrapper, a pattern most sub-object members below repeat.
            if(files == null)
                return null;
            return new Files (files);
                }


	
		public Files RemoveSourceFiles()
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            AlraLios.Enterprise.Internal.ISFiles files = this.m_Impl.RemoveSourceFiles();
            System.GC.KeepAlive(m_Impl);
            if(files == null)
                return null;
            return new Files (files);
                }


	
		/// <summary>
		/// Each read creates a new Properties wrapper around the interface the COM object returns.
		/// </summary>
		public Properties Properties
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISProperties props = this.m_Impl.Properties;
                System.GC.KeepAlive(m_Impl);
                if(props == null)
                    return null;
                return new Properties (props);
            }

		}


	
		public int  ID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                int intValue = this.m_Impl.ID;
                System.GC.KeepAlive(m_Impl);
                return intValue;
            }
		}


	
		public bool  Instance
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                bool boolValue = this.m_Impl.Instance;
                System.GC.KeepAlive(m_Impl);
                return boolValue;
            }
		}


	
		/// <summary>
		/// Passes the COM locale through; CultureInfo below turns it into a .NET culture.
		/// </summary>
		public CeLocale  Locale
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                CeLocale myValue = this.m_Impl.Locale;
                System.GC.KeepAlive(m_Impl);
                return myValue;
            }
		}


	
		public Actions Actions
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISActions iactions = this.m_Impl.Actions;
                System.GC.KeepAlive(m_Impl);
                if(iactions == null)
                    return null;
                return new Actions (iactions);
            }
		}


	
		public InfoObjects ParentInfoObjects
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISInfoObjects parent = this.m_Impl.ParentInfoObjects;
                System.GC.KeepAlive(m_Impl);
                if(parent == null)
                    return null;
                return new InfoObjects (parent);
            }
		}


	
		public object GetPicture(CePictureState  requestedPicture)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            // The public CePictureState is cast to the internal enum by numeric value, so the two
            // enums must keep matching values.
            object myValue = this.m_Impl.get_Picture((AlraLios.Enterprise.Internal.CePictureState)requestedPicture);
            System.GC.KeepAlive(m_Impl);
            return myValue;
                }

	
		public object Picture
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                // Always asks for the WIN32 normal picture state.
                object myValue = this.m_Impl.get_Picture(AlraLios.Enterprise.Internal.CePictureState.cePictureWIN32Normal);
                System.GC.KeepAlive(m_Impl);
                return myValue;
            }
		}


	
		public Files Files
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISFiles files = this.m_Impl.Files;
                System.GC.KeepAlive(m_Impl);
                if(files == null)
                    return null;
                return new Files (files);
            }
        }


	
		public SchedulingInfo SchedulingInfo
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISSchedulingInfo Info = this.m_Impl.SchedulingInfo;
                System.GC.KeepAlive(m_Impl);
                if(Info == null)
                    return null;
                return new SchedulingInfo (Info);
            }

		}


	
		public ProcessingInfo ProcessingInfo
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISProcessingInfo Info = this.m_Impl.ProcessingInfo;
                System.GC.KeepAlive(m_Impl);
                if(Info == null)
                    return null;
                return new ProcessingInfo (Info);
            }

		}


	
		public SecurityInfo SecurityInfo
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISSecurityInfo Info = this.m_Impl.SecurityInfo;
                System.GC.KeepAlive(m_Impl);
                if(Info == null)
                    return null;
                return new SecurityInfo (Info);
            }
        }

	
		public PluginInterface GetPluginInterface(string  interfaceName)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            // The interface name passes through unchanged. The result is wrapped only when COM
            // returns an object.
            object plginf = this.m_Impl.get_PluginInterface(interfaceName);
            System.GC.KeepAlive(m_Impl);
            if(plginf == null)
                return null;

            return new PluginInterface (plginf);
        }


	
		public PluginInterface PluginInterface
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                object plginf = this.m_Impl.get_PluginInterface("");
                System.GC.KeepAlive(m_Impl);
                if(plginf == null)
                    return null;

                return new PluginInterface(plginf);
            }
        }

	
		public string CUID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.CUID;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string GUID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.GUID;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string RUID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.RUID;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string ParentCUID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.ParentCUID;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string ProgID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.ProgID;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public int  ObjectType
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                int intValue = this.m_Impl.ObjectType;
                System.GC.KeepAlive(m_Impl);
                return intValue;
            }
		}


	
		/// <summary>
		/// Goes through Factory, so the parent comes back as its specific class when one exists in
		/// this assembly for its kind.
		/// </summary>
		public InfoObject Parent
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISInfoObject infoObj = this.m_Impl.Parent;
                System.GC.KeepAlive(m_Impl);
                if(infoObj == null)
                    return null;
                return Factory(infoObj);
            }
		}


	
		public Destination SendToDestination
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISDestination objDestination = this.m_Impl.SendToDestination;
                System.GC.KeepAlive(m_Impl);
                if(objDestination == null)
                    return null;
                return new Destination (objDestination);
            }
        }


	
		public string Kind
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.Kind;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public bool  IsDirty
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                bool boolValue = this.m_Impl.IsDirty;
                System.GC.KeepAlive(m_Impl);
                return boolValue;
            }
		}


	
		public bool  Locked
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                bool boolValue = this.m_Impl.Locked;
                System.GC.KeepAlive(m_Impl);
                return boolValue;
            }
		}


	
		public CeLockStatus LockStatus
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                CeLockStatus myValue = this.m_Impl.LockStatus;
                System.GC.KeepAlive(m_Impl);
                return myValue;
            }
		}


	
		public IDCollection DeliverToInboxPrincipals
		{
			get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISIDCollection myValue = this.m_Impl.DeliverToInboxPrincipals;
                System.GC.KeepAlive(m_Impl);
                if(myValue == null)
                    return null;
                return new IDCollection(myValue);
            }
        }

	
		public SecurityInfo2 SecurityInfo2
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISSecurityInfo2 Info = this.m_Impl.SecurityInfo2;
                System.GC.KeepAlive(m_Impl);
                if(Info == null)
                    return null;
                return new SecurityInfo2 (Info);
            }
        }

	
		public string Delta
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.Delta;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public LockInfo LockInfo
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISLockInfo lockInfo = this.m_Impl.LockInfo;
                System.GC.KeepAlive(m_Impl);
                if(lockInfo == null)
                    return null;
                return new LockInfo (lockInfo);
            }
        }

	
		public string GetDeltaEx(int  nDeltaFlags)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            string myStringValue = this.m_Impl.get_DeltaEx(nDeltaFlags);
            System.GC.KeepAlive(m_Impl);
            return myStringValue;
                }

	
		public string GetMLTitle(int  lLocaleVal)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            string myStringValue = this.m_Impl.get_MLTitle(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
            return myStringValue;
                }

	
		public string GetMLTitleEx(int  lLocaleVal,
								   bool  bFallBack)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            string myStringValue = this.m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
            return myStringValue;
                }

	
		public object MLTitleLocales
		{
			get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                object myValue = this.m_Impl.MLTitleLocales;
                System.GC.KeepAlive(m_Impl);
                return myValue;
            }
		}


	
		public string GetMLDescription(int  lLocaleVal)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            string myStringValue = this.m_Impl.get_MLDescription(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
            return myStringValue;
                }

	
		public string GetMLDescriptionEx(int  lLocaleVal,
										 bool  bFallBack)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            string myStringValue = this.m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
            return myStringValue;
                }

	
		public object MLDescriptionLocales
		{
			get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                object myValue = this.m_Impl.MLDescriptionLocales;
                System.GC.KeepAlive(m_Impl);
                return myValue;
            }
		}


	
		public string FallBackLocale
		{
			get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.FallBackLocale;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
        }


	
		public Files GetFilesEx(string  bstrLocale,
								CeLocaleOptions  locOptions)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            AlraLios.Enterprise.Internal.ISFiles files = this.m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            System.GC.KeepAlive(m_Impl);
            if(files == null)
                return null;
            return new Files (files);
        }

	
		public Files GetSourceFiles(CeLocaleOptions  locOptions)
		{
            if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            AlraLios.Enterprise.Internal.ISFiles files = this.m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            System.GC.KeepAlive(m_Impl);
            if(files == null)
                return null;
            return new Files (files);
        }

	
		public object FileLocales
		{
			get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                object myValue = this.m_Impl.FileLocales;
                System.GC.KeepAlive(m_Impl);
                return myValue;
            }
		}

		public object PluginIcon
		{
			get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                object myValue = this.m_Impl.PluginIcon;
                System.GC.KeepAlive(m_Impl);
                return myValue;
            }
        }


	
		public string CustomizedPluginName
		{
			get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.CustomizedPluginName;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string ParentKind
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.ParentKind;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string SpecificKind
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.SpecificKind;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string ParentProgID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.ParentProgID;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
		}


	
		public string SpecificProgID
		{
            get
            {
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string myStringValue = this.m_Impl.SpecificProgID;
                System.GC.KeepAlive(m_Impl);
                return myStringValue;
            }
        }

		public AlertNotification AlertNotification
		{
			get
			{
                if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Internal.ISAlertNotification notification = this.m_Impl.AlertNotification;
                System.GC.KeepAlive(m_Impl);
                if(notification == null)
                    return null;
                return new AlertNotification (notification);
            }
        }

        /// <summary>
        /// Builds a second, independent InfoObject around a fresh typed reference to the same COM
        /// object. It uses the add-reference-then-release steps of the copy constructor and skips
        /// the disposal check the other members make.
        /// </summary>
        public ISInfoObject Interface
        {
            get
            {
                IntPtr myObjectPointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                Object myObject = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(myObjectPointer, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(myObjectPointer);
                return new InfoObject((Internal.ISInfoObject)myObject);
            }
        }

        /// <summary>
        /// Casts the wrapped interface to the concrete internal class. It throws
        /// InvalidCastException when another implementation is wrapped and returns null after
        /// Dispose.
        /// </summary>
        public Internal.InfoObject COM_CLASS
        {
            get {return (Internal.InfoObject)this.m_Impl;}
        }


        /// <summary>
        /// Returns the wrapped interface with no disposal check and no extra reference. The caller
        /// shares this wrapper's reference, which Dispose releases.
        /// </summary>
        public Internal.ISInfoObject COM_INTERFACE
        {
            get {return this.m_Impl;}
        }

        public InfoObject(PluginInterface pluginObject)
        {
            // Same reference steps as the copy constructor, applied to the object behind the
            // plugin interface. That object must implement Internal.ISInfoObject, or the final
            // cast throws.
            IntPtr myIUnknownPointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(pluginObject.COM_INTERFACE);
            Object myObject = (System.Runtime.InteropServices.Marshal.IsComObject(pluginObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(myIUnknownPointer, pluginObject.COM_INTERFACE.GetType()) : pluginObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(myIUnknownPointer);
            this.m_Impl = (Internal.ISInfoObject)myObject;

        }




        /// <summary>
        /// Leaves m_Impl null, so every guarded member throws ObjectDisposedException.
        /// </summary>
        public InfoObject()
        {
        }

        //function to return an object from URI
        public static InfoObject FromURI(string uri) 
        {
            // The URIManager is disposed after ObjectFromURI has returned its result.
            using (URIManager ouriManager = new URIManager ())
            {
                return ouriManager.ObjectFromURI(uri);
            }
        }
        /// <summary>
        /// Same lookup, resolved against the given session.
        /// </summary>
        public static InfoObject FromURI(string uri, EnterpriseSession session)
        {
            using (URIManager ouriManager = new URIManager ()) 
            {
                return ouriManager.ObjectFromURI(uri, session);
            }
        }
        public CultureInfo CultureInfo
        {
            get
            {
                // Reading Locale throws ObjectDisposedException after Dispose.
                CeLocale cpLoc = this.Locale;
                //cpLoc == CeLocale.ceLocaleLangNeutral indicates that the info obj has no locale embeded.
                if (cpLoc == CeLocale.ceLocaleLangNeutral)
                    return null;
                else
 
                    return new CultureInfo((int)cpLoc);
            }
        }
        /// <summary>
        /// Holds one file's read position across ReadContent calls, so one instance should serve
        /// one object's reads from start to end. The static members write or measure content
        /// without that state.
        /// </summary>
        public class StreamContent
        {
            public StreamContent()
            {
                m_sfile = null;
                m_buffer = null;
                m_bufferOffset = 0;
            }
            /// <summary>
            /// Copies up to count bytes into buffer, starting at offset, and returns how many were
            /// copied; this can be fewer when the file runs out. The first call opens the file at
            /// index 1 of Obj.Files. Later calls keep reading that same file whatever Obj is
            /// passed.
            /// </summary>
            public int ReadContent(InfoObject Obj, byte[] buffer, int offset, int count)
            {
                if (buffer == null)
                    throw new ArgumentNullException("buffer");

                // Arguments are checked before the file is opened, so bad arguments never start a
                // read.
                if (offset + count > buffer.Length)
                    throw new ArgumentException();

                if (offset < 0 || count <= 0)
                    throw new ArgumentException();

                int bytesRead = 0;

                // The file is opened lazily, and m_sfile stays set afterwards.
                if (m_sfile == null)
                {
                    Files myFiles = Obj.Files;
                    File myFile = myFiles[1];
                    m_sfile = (StreamingFile)myFile.StreamingFile;
                    m_sfile.OpenFile();
                }

                int leftToRead = count;
                int myOffset = offset;

                // Bytes left from the previous call's last chunk are served first. Trace: with 15
                // saved bytes and count 10, ten are copied and m_bufferOffset becomes 10. On the
                // next call with count 10, bufferSize is 5, so five are copied from position 10,
                // m_buffer is cleared, and the other five come from new chunks.
                if (m_buffer != null)
                {
                    int bufferSize = m_buffer.Length - m_bufferOffset;
                    int readThis = bufferSize > leftToRead ? leftToRead : bufferSize;
                    int start = 0;

                    if (m_bufferOffset > 0)
                        start = m_bufferOffset;

                    while (leftToRead > 0)
                    {
                        if (bufferSize > bytesRead)
                        {
                            Array.Copy(m_buffer, start, buffer, myOffset, readThis);
                            myOffset += readThis;
                            leftToRead = count - myOffset + offset;
                            bytesRead += readThis;
                            start += readThis;
                        }
                        else
                            break;
                    }
                    // Fully drained leftovers are dropped; otherwise the offset moves past what
                    // was just copied.
                    if (bytesRead >= bufferSize)
                        m_buffer = null;
                    else
                        m_bufferOffset += bytesRead;
                }

                int blockSize = 0;
                int bufferLen = buffer.Length;
                // Pulls chunks until the request is met or an empty chunk marks the end of the
                // file.
                while (leftToRead > 0)
                {
                    Array block = (Array)m_sfile.NextChunk;
                    blockSize = block.GetLength(0);
                    if (blockSize == 0)
                        break;
                    int readThis = blockSize > leftToRead ? leftToRead : blockSize;
                    Array.Copy(block, 0, buffer, myOffset, readThis);
                    myOffset += readThis;
                    leftToRead = count - myOffset + offset;
                    bytesRead += readThis;

                    // leftToRead reaching zero means this chunk completed the request. Its unread
                    // tail of blockSize - readThis bytes is kept in m_buffer for the next call.
                    // For example, a 25-byte chunk against 10 wanted bytes saves 15 with
                    // m_bufferOffset 0.
                    if (leftToRead <= 0) // More data is left in this block
                    {
                        if (blockSize > leftToRead) // More data is left in this block; save this for next time
                        {
                            int leftover = blockSize - readThis;
                            if (m_buffer == null)
                                m_buffer = new byte[leftover];
                            Array.Copy(block, readThis, m_buffer, 0, leftover);
                            m_bufferOffset = 0;
                        }
                        else	// Everything has been read from this block
                            m_buffer = null;
                    }
                    else // This block has been fully read; get the next block
                        m_buffer = null;

                }
                // An empty chunk before the request was filled closes the file, and the caller
                // sees a short count.
                if (blockSize == 0 && leftToRead > 0)
                {
                    m_sfile.CloseFile();
                    m_buffer = null;
                }

                return bytesRead;
            }
            /// <summary>
            /// Largest piece WriteContentHelper passes to a single Stream.Write call.
            /// </summary>
            public static int bufferSize = 65537;
            /// <summary>
            /// The open file being read; null until the first ReadContent call.
            /// </summary>
            public StreamingFile m_sfile;
            /// <summary>
            /// Unread tail of the last chunk, or null when nothing is saved.
            /// </summary>
            public byte[] m_buffer;
            /// <summary>
            /// Position in m_buffer where the next read starts.
            /// </summary>
            public int m_bufferOffset;
            /// <summary>
            /// Writes the next chunk of sfile to fs in pieces no larger than bufferSize and returns
            /// the chunk length. A length of zero marks the end of the file.
            /// </summary>
            public static int WriteContentHelper(Stream fs, StreamingFile sfile)
            {
                Array arr = (Array) sfile.NextChunk;
                int length = arr.GetLength(0);
                Type myElemType = arr.GetType();
                bool convertRequired = false;
                byte[] buffer;
                if (!myElemType.Equals("System.Byte[]"))
                    buffer = (byte[])arr;
                else
                {
                    convertRequired = true;
                    buffer = new byte[bufferSize];
                }

                // A 70000-byte chunk is written as 65537 bytes, then 4463.
                int lengthLeft = length;
                while (lengthLeft > 0)
                {
                    int offset = length - lengthLeft;
                    int numBytesToCopy = lengthLeft > bufferSize ? bufferSize : lengthLeft;
                    if (convertRequired)
                        Array.Copy(arr, offset, buffer, 0, numBytesToCopy); 
                    fs.Write(buffer, offset, numBytesToCopy);
                    lengthLeft -= numBytesToCopy;
                }
                return length;
            }

            /// <summary>
            /// Streams the whole content of the file at index 1 into fs. It opens the file, writes
            /// chunk after chunk until one is empty, then closes the file; fs itself is left open.
            /// lengthLeft starts at 1 only so that the loop is entered.
            /// </summary>
            public static void WriteContent(InfoObject Obj, Stream fs)
            {
                Files myFiles = Obj.Files;
                File myFile = myFiles[1];
                StreamingFile sfile = myFile.StreamingFile;
                sfile.OpenFile();
                int lengthLeft = 1;
                while (lengthLeft > 0)
                {
                    lengthLeft = WriteContentHelper(fs, sfile);
                }
                sfile.CloseFile();
            }

            public static void WriteContent(InfoObject Obj, Stream fs, string locale)
            {
                // Same as the overload above, but the files are chosen for locale with fallback
                // through GetFilesEx.
                Files myFiles = Obj.GetFilesEx(locale, CeLocaleOptions.Fallback);
                File myFile = myFiles[1];
                StreamingFile sfile = myFile.StreamingFile;
                sfile.OpenFile();
                int lengthLeft = 1;
                while (lengthLeft > 0)
                {
                    lengthLeft = WriteContentHelper(fs, sfile);
                }
                sfile.CloseFile();
            }

            /// <summary>
            /// Reports the Size of the same file without opening it, so a caller can size a buffer
            /// before ReadContent or WriteContent.
            /// </summary>
            public static int GetStreamLength(InfoObject Obj)
            {
                Files myFiles = Obj.Files;
                File myFile = myFiles[1];
                return myFile.Size;
            }
        }
	}
}
