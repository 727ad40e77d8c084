namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("1850B1B3-647A-4f3e-8C5A-89E9E9BE4DAB")]
	public partial class LanguageMgr: MarshalByRefObject, IDisposable, ISLanguageMgr
	{
		private AlraLios.Enterprise.Internal.ISLanguageMgr m_Impl;
		internal ISLanguageMgr Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				Marshal.Release(iUnknown);

				ISLanguageMgr o = new LanguageMgr((AlraLios.Enterprise.Internal.ISLanguageMgr)transparentProxy);
				return o;
			}
		}
		public AlraLios.Enterprise.Internal.LanguageMgr COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.LanguageMgr)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISLanguageMgr COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		internal LanguageMgr(AlraLios.Enterprise.Internal.ISLanguageMgr impl)
		{
			this.m_Impl = impl;
		}
		
		public LanguageMgr(ISLanguageMgr impl)
		{
			AlraLios.Enterprise.Internal.ISLanguageMgr src = ((LanguageMgr)impl).COM_INTERFACE;
			if (src != null)
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(src);
				try
				{
					this.m_Impl = (AlraLios.Enterprise.Internal.ISLanguageMgr)(Marshal.IsComObject(src) ? Marshal.GetTypedObjectForIUnknown(iUnknown, src.GetType()) : src);
				}
				finally
				{
					Marshal.Release(iUnknown);
				}
			}
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~LanguageMgr()
		{
			Dispose();
		}
		
		///<summary>
		///		Toprovide explicit deterministic finalization mechanism to estabilish tight control
		///		over resource acquisition and release. See .Net framework as reference.		
		///</summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}				
		
		public AlraLios.Enterprise.Lsids InstalledLanguages
		{

			get
			{
				AlraLios.Enterprise.Internal.ISLsids pLSIDs;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pLSIDs = m_Impl.InstalledLanguages;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				if (pLSIDs == null) return null;
				return new Lsids(pLSIDs);
			}
		}
		public AlraLios.Enterprise.Lsids SupportedLanguages
		{

			get
			{
				AlraLios.Enterprise.Internal.ISLsids pLSIDs;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pLSIDs = m_Impl.SupportedLanguages;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				if (pLSIDs == null) return null;
				return new Lsids(pLSIDs);
			}
		}

		/// <summary> 
		/// Get a collection of all supported language id/language code mapped
		/// pairs, arranged in alphabetic order.
		/// </summary>
		/// <returns> A collection of  language id/language code mapped pairs </returns>
		public System.Collections.Specialized.NameValueCollection GetSupportedLanguages()
		{
			// Unlike the properties, this method has no disposal check, so after Dispose it fails
			// with NullReferenceException. The Lsids wrapper built here is never disposed and is
			// left to its finalizer.
			AlraLios.Enterprise.Internal.ISLsids langs = m_Impl.SupportedLanguages;
			Lsids pLSIDs = new Lsids(langs);
			int totalLanguages = pLSIDs.Count;
			System.Collections.ArrayList languages = new System.Collections.ArrayList();
			System.Collections.Specialized.NameValueCollection supportedLang = new System.Collections.Specialized.NameValueCollection();
			System.Collections.Specialized.NameValueCollection sortedLang = new System.Collections.Specialized.NameValueCollection();

			bool isEnglishAdded = false;
			bool isSpanishAdded = false;
			bool isEnglishGBAdded = false;

			// Indexes from Count down to 1, so the code relies on the native collection being
			// 1-based; with Count 3 it reads 3, 2 and then 1.
			for (; totalLanguages > 0; )
			{
				int langLCID = pLSIDs[totalLanguages];
				try
				{
					// An LCID the runtime cannot build a CultureInfo for throws, and the catch
					// below skips that entry.
					System.Globalization.CultureInfo lang = new System.Globalization.CultureInfo(langLCID);
					switch (langLCID)
					{
							//추가된 언어의 정렬을 위한 예외 처리.
						case 1033: //English - United States
							// Each flag lets the first matching entry through and drops any later
							// ones. Both Spanish LCIDs share one flag, so only one Spanish entry
							// is kept.
							if (!isEnglishAdded)
							{
								supportedLang.Add(lang.DisplayName, lang.LCID.ToString());
								languages.Add(lang.DisplayName);
								isEnglishAdded = true;
							}
							break;
						case 9225: //English - Carribean
							if (!isEnglishGBAdded)
							{
								supportedLang.Add(lang.DisplayName, lang.LCID.ToString());
								languages.Add(lang.DisplayName);
								isEnglishGBAdded = true;
							}
							break;
						case 3082: //Spanish - Modern Sort (International)
						case 1034: //Spanish - Spain (Traditional WWW Sort)
							if (!isSpanishAdded)
							{
								supportedLang.Add(lang.DisplayName, lang.LCID.ToString());
								languages.Add(lang.DisplayName);
								isSpanishAdded = true;
							}
							break;
						default:
							// NameValueCollection.Add appends to an existing key, so two LCIDs
							// with the same display name would yield a comma-joined value such as
							// "1031,2055".
							supportedLang.Add(lang.DisplayName, lang.LCID.ToString());
							languages.Add(lang.DisplayName);
							break;


					}
					totalLanguages = totalLanguages - 1;
				}
				catch (Exception)
				{
					// The counter must also decrease on failure; otherwise one bad LCID would loop
					// forever.
					totalLanguages = totalLanguages - 1;
				}
			}
			// ArrayList.Sort uses the current culture's comparer, so the output order follows the
			// display names in the running culture. Duplicate names would be added to sortedLang
			// twice.
			languages.Sort();
			foreach (string language in languages)
			{
				sortedLang.Add(language, supportedLang[language]);
			}
			return sortedLang;
		}
	}
}
