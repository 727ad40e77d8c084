/*
 * Wraps a COM calendar object as an InfoObject, passes each calendar call on to the COM interface,
 * and turns the COM objects it returns (files, the day collection, group IDs and group
 * descriptions) into new managed wrappers. m_Impl holds a reference separate from the one given to
 * the base, and Dispose releases it before calling base.Dispose. Every method and the Days
 * property throw ObjectDisposedException once m_Impl is null. GC.KeepAlive after each call keeps
 * the COM object reachable until that call returns.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Desktop.Internal;

	public partial class Calendar : InfoObject, System.IDisposable, ISCalendar
	{
		/// <summary>
		/// This class's own reference to the COM calendar, or null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISCalendar m_Impl;
		/// <summary>
		/// Builds a second Calendar over the same COM object with a reference of its own. The
		/// reference added by GetIUnknownForObject is balanced by Release. It reads m_Impl without
		/// the disposed check the other members make.
		/// </summary>
		public ISCalendar Interface
		{
			get
			{
				IntPtr p = Marshal.GetIUnknownForObject(m_Impl);
				object obj = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(p, m_Impl.GetType()) : m_Impl);
				Marshal.Release(p);
				return new Calendar((AlraLios.Enterprise.Desktop.Internal.ISCalendar) obj);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.Calendar COM_CLASS
		{
			get { return (AlraLios.Enterprise.Desktop.Internal.Calendar) m_Impl; }
		}

		public AlraLios.Enterprise.Desktop.Internal.ISCalendar COM_INTERFACE
		{
			get { return m_Impl; }
		}

		/// <summary>
		/// Reinterprets a plugin wrapper as a calendar by taking the plugin's COM object again as
		/// ISCalendar, with its own reference, so this wrapper's Dispose gives back only the
		/// reference taken here. The cast throws InvalidCastException if that object does not
		/// implement ISCalendar.
		/// </summary>
		public Calendar(PluginInterface existingObject)
			: base( existingObject )
		{
			IntPtr p = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object obj = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(p, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			Marshal.Release(p);
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISCalendar) obj;
		}

		/// <summary>
		/// Does not test the runtime type; it always builds a new Calendar through the constructor
		/// above, so (Calendar)plugin takes a reference that needs disposing.
		/// </summary>
		public static explicit operator Calendar(PluginInterface existingObject)
		{
			return new Calendar( existingObject );
		}

		public Calendar(AlraLios.Enterprise.Desktop.Internal.ISCalendar impl) : base((AlraLios.Enterprise.Internal.ISInfoObject) impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISCalendar)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}

		/// <summary>
		/// impl must be a Calendar, or the cast throws InvalidCastException. The new wrapper holds
		/// its own reference to the COM object, so disposing either one leaves the other usable.
		/// </summary>
		public Calendar(ISCalendar impl) : base((ISInfoObject) impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISCalendar src = ((Calendar)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISCalendar)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}


		/// <summary>
		/// Runs Dispose when no caller did; a wrapper that was already disposed is not finalized
		/// again.
		/// </summary>
		~Calendar()
		{
			Dispose();
		}

		/// <summary>
		/// A repeated call skips the release because m_Impl is null, but it still runs base.Dispose
		/// again.
		/// </summary>
		public override void Dispose()
		{
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			base.Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Day, month and year are passed as separate integers with no check here, so any range
		/// rule belongs to the COM object.
		/// </summary>
		public bool RunDay(int inDay, int inMonth, int inYear)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			bool retVal = m_Impl.RunDay((System.Int32) inDay, (System.Int32) inMonth, (System.Int32) inYear);
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public void Remove(int inStartDay, int inStartMonth, int inStartYear, int inEndDay, int inEndMonth, int inEndYear)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.Remove((System.Int32) inStartDay, (System.Int32) inStartMonth, (System.Int32) inStartYear, (System.Int32) inEndDay, (System.Int32) inEndMonth, (System.Int32) inEndYear);
			GC.KeepAlive(m_Impl);
		}

		public void RemoveGroup(int groupID)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.RemoveGroup((System.Int32) groupID);
			GC.KeepAlive(m_Impl);
		}

		public bool MoreThanOneDay(int groupID)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			bool retVal = m_Impl.MoreThanOneDay((System.Int32) groupID);
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		/// <summary>
		/// C# properties cannot take arguments, so this and the Get methods below call the get_
		/// accessor of a parameterized COM property directly. Flags, locale values and bFallBack
		/// pass through unchanged.
		/// </summary>
		public string GetDeltaEx(int nDeltaFlags)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			string retVal = m_Impl.get_DeltaEx((System.Int32) nDeltaFlags);
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLTitle(int lLocaleVal)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			string retVal = m_Impl.get_MLTitle((System.Int32) lLocaleVal);
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			string retVal = m_Impl.get_MLTitleEx((System.Int32) lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLDescription(int lLocaleVal)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			string retVal = m_Impl.get_MLDescription((System.Int32) lLocaleVal);
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			string retVal = m_Impl.get_MLDescriptionEx((System.Int32) lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// A null ISFiles from COM maps to null; otherwise each call returns a new Files
			// wrapper.
			AlraLios.Enterprise.Internal.ISFiles impl = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_FilesEx((System.String) bstrLocale, locOptions);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new Files(impl);
		}

		public Files GetSourceFiles(CeLocaleOptions locOptions)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			AlraLios.Enterprise.Internal.ISFiles impl = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_SourceFiles(locOptions);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new Files(impl);
		}

		/// <summary>
		/// Each read wraps the returned collection through the internal BusinessCalendarDays
		/// constructor, which adopts that reference. Every value read therefore owns a reference
		/// that its Dispose or finalizer releases.
		/// </summary>
		public BusinessCalendarDays Days
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				Internal.ISBusinessCalendarDays impl = m_Impl.Days;
				GC.KeepAlive(m_Impl);

				if (impl == null)
					return null;
				else
					return new BusinessCalendarDays(impl);
			}
		}

		public GroupIDs GetGroupIDs(int inDay, int inMonth, int inYear)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// The date goes over as three integers. A null result maps to null, and anything else
			// becomes a new GroupIDs wrapper.
			AlraLios.Enterprise.Desktop.Internal.ISGroupIDs impl = (AlraLios.Enterprise.Desktop.Internal.ISGroupIDs) m_Impl.get_GroupIDs((System.Int32) inDay, (System.Int32) inMonth, (System.Int32) inYear);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new GroupIDs(impl);
		}

		public GroupDescriptions GetGroupDescriptions(int groupID)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions impl = (AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions) m_Impl.get_GroupDescriptions((System.Int32) groupID);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new GroupDescriptions(impl);
		}
	}
}
