/*
 * Wraps a COM day collection of a business calendar in a managed object that supports lookup,
 * adding, deleting and enumeration, and turns each COM day it returns into a new
 * BusinessCalendarDay wrapper. Dispose sets m_Impl to null, after which the indexer, Add, Delete,
 * Count and NextGroupID throw ObjectDisposedException. GC.KeepAlive after each COM call keeps the
 * wrapped object reachable until that call returns. The constructors decide ownership: the
 * internal one adopts the reference it is given and the public one takes its own, and Dispose or
 * the finalizer releases whichever is held.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Desktop.Internal;

	public partial class BusinessCalendarDays : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISBusinessCalendarDays
	{
		/// <summary>
		/// The wrapped collection, or null once disposed. Dispose releases it, so storing the same
		/// object in another wrapper needs a new reference.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays m_Impl;
		/// <summary>
		/// Builds a second wrapper over the same COM collection. GetIUnknownForObject adds a
		/// reference that Release gives back, and GetTypedObjectForIUnknown yields the object the
		/// new wrapper holds, so disposing the copy leaves this one usable. A non-COM
		/// implementation is shared as is.
		/// </summary>
		internal ISBusinessCalendarDays Interface
		{
			get
			{
				IntPtr p = Marshal.GetIUnknownForObject(m_Impl);
				object obj = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(p, m_Impl.GetType()) : m_Impl);
				Marshal.Release(p);
				return new BusinessCalendarDays((AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays) obj);
			}
		}

		/// <summary>
		/// Adapts the inner enumerator so that foreach yields BusinessCalendarDay wrappers instead
		/// of raw COM objects. MoveNext and Reset pass straight through.
		/// </summary>
		private class BusinessCalendarDaysEnum : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator m_Impl;

			internal BusinessCalendarDaysEnum(System.Collections.IEnumerator e)
			{
				m_Impl = e;
			}

			public bool MoveNext()
			{
				bool bRet = m_Impl.MoveNext();
				GC.KeepAlive(m_Impl);
				return bRet;
			}

			public void Reset()
			{
				m_Impl.Reset();
				GC.KeepAlive(m_Impl);
			}

			public object Current
			{
				get
				{
					// A new wrapper is built on each read, so reading Current twice at one
					// position gives two distinct wrappers.
					object objRet = new BusinessCalendarDay((AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay) m_Impl.Current);
					GC.KeepAlive(m_Impl);
					return objRet;
				}
			}
		}

		/// <summary>
		/// Throws InvalidCastException when m_Impl is some other implementation of the interface,
		/// and returns null after Dispose.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDays COM_CLASS
		{
			get { return (AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDays) m_Impl; }
		}

		public AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays COM_INTERFACE
		{
			get { return m_Impl; }
		}

		/// <summary>
		/// Adopts impl without taking an extra reference, so this wrapper's Dispose releases the
		/// reference the caller handed over. Calendar.Days relies on this for each read.
		/// </summary>
		internal BusinessCalendarDays(AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// impl must be a BusinessCalendarDays, or the cast throws InvalidCastException. The new
		/// wrapper holds its own reference to the COM object, so disposing either one leaves the
		/// other usable.
		/// </summary>
		public BusinessCalendarDays(ISBusinessCalendarDays impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays src = ((BusinessCalendarDays)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			// If impl was already disposed, src is null and the new wrapper starts out disposed.
			m_Impl = src;
		}

		~BusinessCalendarDays()
		{
			Dispose();
		}

		/// <summary>
		/// Each call gets a fresh inner enumerator from the COM collection, so separate foreach
		/// loops do not share a position.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			System.Collections.IEnumerator retVal = new BusinessCalendarDaysEnum(m_Impl.GetEnumerator());
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		/// <summary>
		/// A second call finds m_Impl null and only suppresses finalization again. ReleaseComObject
		/// gives back the reference this wrapper holds; a non-COM implementation is simply dropped.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public BusinessCalendarDay this[object index]
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				// index is passed on untouched, so the COM collection decides what it accepts. A
				// null result maps to null rather than to an empty wrapper.
				AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay impl = (AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay) m_Impl[(object) index];
				GC.KeepAlive(m_Impl);

				if (impl == null)
					return null;
				else
					return new BusinessCalendarDay(impl);
			}
		}

		/// <summary>
		/// The shorter overloads below call the same COM Add and fill each dropped trailing
		/// argument with 0: eight arguments send groupID 0, seven also send weekOfMonth 0, and six
		/// also send dayOfWeek as value 0.
		/// </summary>
		public BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear, CeDayOfWeek dayOfWeek, int weekOfMonth, int groupID)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// dayOfWeek is converted by its numeric value, through the internal enum, into the
			// enum type the COM method takes.
			AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay impl = (AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay) m_Impl.Add((System.Int32) startDay, (System.Int32) startMonth, (System.Int32) startYear, (System.Int32) endDay, (System.Int32) endMonth, (System.Int32) endYear, (AlraLios.Enterprise.CeDayOfWeek)((AlraLios.Enterprise.Internal.CeDayOfWeek) dayOfWeek), (System.Int32) weekOfMonth, (System.Int32) groupID);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new BusinessCalendarDay(impl);
		}

		public BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear, CeDayOfWeek dayOfWeek, int weekOfMonth)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay impl = (AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay) m_Impl.Add((System.Int32) startDay, (System.Int32) startMonth, (System.Int32) startYear, (System.Int32) endDay, (System.Int32) endMonth, (System.Int32) endYear, (AlraLios.Enterprise.CeDayOfWeek)((AlraLios.Enterprise.Internal.CeDayOfWeek) dayOfWeek), (System.Int32) weekOfMonth, (System.Int32) 0);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new BusinessCalendarDay(impl);
		}

		public BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear, CeDayOfWeek dayOfWeek)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay impl = (AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay) m_Impl.Add((System.Int32) startDay, (System.Int32) startMonth, (System.Int32) startYear, (System.Int32) endDay, (System.Int32) endMonth, (System.Int32) endYear, (AlraLios.Enterprise.CeDayOfWeek)((AlraLios.Enterprise.Internal.CeDayOfWeek) dayOfWeek), (System.Int32) 0, (System.Int32) 0);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new BusinessCalendarDay(impl);
		}

		public BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay impl = (AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay) m_Impl.Add((System.Int32) startDay, (System.Int32) startMonth, (System.Int32) startYear, (System.Int32) endDay, (System.Int32) endMonth, (System.Int32) endYear, (AlraLios.Enterprise.CeDayOfWeek)((AlraLios.Enterprise.Internal.CeDayOfWeek) 0), (System.Int32) 0, (System.Int32) 0);
			GC.KeepAlive(m_Impl);

			if (impl == null)
				return null;
			else
				return new BusinessCalendarDay(impl);
		}

		public void Delete(object dayToDelete)
		{
			if (m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());

			// A BusinessCalendarDay wrapper is unwrapped so the COM collection receives its own
			// object rather than the managed wrapper. Any other argument passes unchanged.
			if (dayToDelete is BusinessCalendarDay)
			{
				m_Impl.Delete((object) ((BusinessCalendarDay)dayToDelete).COM_INTERFACE);
			}
			else
			{
				m_Impl.Delete((object) dayToDelete);
			}
			GC.KeepAlive(m_Impl);
		}

		public int Count
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		/// <summary>
		/// Read from the COM collection on every access; nothing is cached here.
		/// </summary>
		public int NextGroupID
		{
			get
			{
				if (m_Impl == null)
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = m_Impl.NextGroupID;
				GC.KeepAlive(m_Impl);
				return retVal;
			}
		}
	}
}
