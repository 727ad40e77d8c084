/*
 * Wraps objects from the Internal namespace in managed classes that control their lifetime. Each
 * class keeps one m_Impl reference, and most members throw ObjectDisposedException once it is
 * null, then forward to the same-named member of m_Impl and call GC.KeepAlive on it. The internal
 * constructor adopts a reference as is, while the constructor that takes another wrapper and the
 * Interface property each build a fresh wrapper over the object reached through its IUnknown.
 * Dispose, whether called directly or from the finalizer, releases a COM reference, nulls m_Impl
 * and suppresses finalization. The collection classes forward Count, indexers, Add and Delete:
 * CalendarDays and Destinations wrap each returned item in CalendarDay or Destination, and
 * Notifications hands out Destinations for its success and failure lists.
 */
using System;
using System.Collections;

namespace AlraLios.Enterprise 
{
	public partial class FileOpOptionalInfo : System.MarshalByRefObject, System.IDisposable, ISFileOpOptionalInfo 
	{
		/// <summary>
		/// The wrapper's only state is the underlying object, or null once Dispose has run. Each
		/// guarded member tests it first, and after construction Dispose is the only member that
		/// sets it to null.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISFileOpOptionalInfo m_Impl;
		/// <summary>
		/// This property is internal, and every read returns a new wrapper, so each read gives the
		/// caller one more object to dispose. It has no disposed check, unlike the value properties
		/// further down.
		/// </summary>
		internal ISFileOpOptionalInfo Interface
		{
			get
			{
				// Fetching the raw IUnknown and asking for a typed object gives a second runtime
				// wrapper over the same underlying object, so the returned managed wrapper does
				// not share m_Impl with this one and disposing either leaves the other usable.
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				// A managed implementation that is not a COM object skips the typed lookup and is
				// reused directly. The new wrapper then shares that same instance, and its Dispose
				// only nulls its own field, because ReleaseComObject is not called for it.
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				// GetIUnknownForObject adds a reference; this Release balances it once the typed
				// object holds its own reference, so skipping it keeps the underlying object alive
				// for the life of the process.
				System.Runtime.InteropServices.Marshal.Release(iFace);
				// The new wrapper comes from the internal constructor, which adopts cType without
				// adding a reference. It has its own finalizer and is disposed separately from
				// this one.
				return new AlraLios.Enterprise.FileOpOptionalInfo((AlraLios.Enterprise.Internal.ISFileOpOptionalInfo)cType);

			}
		}

		/// <summary>
		/// The casts in COM_CLASS and the returns of COM_INTERFACE skip the disposed check; after
		/// Dispose they yield null, and COM_CLASS throws InvalidCastException if m_Impl is not the
		/// concrete class.
		/// </summary>
		public AlraLios.Enterprise.Internal.FileOpOptionalInfo COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.FileOpOptionalInfo)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISFileOpOptionalInfo COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Adopts impl directly without taking another reference, so this wrapper becomes
		/// responsible for releasing it through Dispose or the finalizer. A null impl gives a
		/// wrapper that acts as already disposed on every guarded member.
		/// </summary>
		internal FileOpOptionalInfo(AlraLios.Enterprise.Internal.ISFileOpOptionalInfo impl)
		{ 
			m_Impl = impl;
		}

		public FileOpOptionalInfo(ISFileOpOptionalInfo impl) 
		{ 
			// Only a FileOpOptionalInfo passes this cast; any other implementation of the
			// interface throws InvalidCastException, and a null argument throws
			// NullReferenceException. The new wrapper takes its own reference to the same object, so
			// disposing either one leaves the other usable.
			AlraLios.Enterprise.Internal.ISFileOpOptionalInfo source = ((FileOpOptionalInfo)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			// This uses the same IsComObject split as Interface, so a plain managed source is
			// shared rather than wrapped again.
			m_Impl = (AlraLios.Enterprise.Internal.ISFileOpOptionalInfo)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// The finalizer and an explicit Dispose share one path; m_Impl is nulled after release so
		/// a second call does nothing.
		/// </summary>
		~FileOpOptionalInfo()
		{ 
			Dispose();
		}

		/// <summary>
		/// Dispose is virtual and the finalizer calls it too, so an override in a derived class
		/// also runs on the finalizer thread.
		/// </summary>
		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				// ReleaseComObject drops the runtime wrapper's reference count, so every other
				// managed wrapper holding this same m_Impl stops working too, including those made
				// by the public constructor or handed out through COM_INTERFACE.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				// From here on the guarded members throw ObjectDisposedException instead of
				// calling into a released object.
				m_Impl = null;
			}
			// After an explicit Dispose there is nothing left for the finalizer, so it is
			// suppressed; inside the finalizer the call is harmless.
			System.GC.SuppressFinalize(this);

		}

		
		/// <summary>
		/// The getter and setter here, like those of the other string, bool and int properties,
		/// check for disposal, forward to the same-named member of m_Impl and then call KeepAlive.
		/// The value goes through unchanged, so a null or empty string is not checked here and
		/// reaches the underlying object as given.
		/// </summary>
		public string DestSubDir
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				string retVal = (string)m_Impl.DestSubDir;
				// KeepAlive holds m_Impl reachable until the call above has returned, so the
				// finalizer cannot release the underlying object while the call is still running.
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.DestSubDir = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		
		/// <summary>
		/// DestFileName is stored separately from DestSubDir, DestPreFix and DestExt; this wrapper
		/// neither combines them into a path nor checks them against one another.
		/// </summary>
		public string DestFileName
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				string retVal = (string)m_Impl.DestFileName;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.DestFileName = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		
		public string DestPreFix
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				string retVal = (string)m_Impl.DestPreFix;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.DestPreFix = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		
		public string DestExt
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				string retVal = (string)m_Impl.DestExt;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.DestExt = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		
		/// <summary>
		/// Both bool properties here, this one and UseUniqueName, are pure pass-throughs: this
		/// wrapper touches no local file and generates no name itself.
		/// </summary>
		public bool DeleteLocalFile
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				bool retVal = (bool)m_Impl.DeleteLocalFile;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.DeleteLocalFile = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		
		public bool UseUniqueName
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				bool retVal = (bool)m_Impl.UseUniqueName;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.UseUniqueName = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

	}

	public partial class StreamingUploadFile : System.MarshalByRefObject, System.IDisposable, ISStreamingUploadFile 
	{
		/// <summary>
		/// Wraps an object whose one operation is PutContent. Its lifetime handling matches
		/// FileOpOptionalInfo, so the notes there on Interface, the constructors and Dispose hold
		/// here as well.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISStreamingUploadFile m_Impl;
		internal ISStreamingUploadFile Interface
		{
			get
			{
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(iFace);
				return new AlraLios.Enterprise.StreamingUploadFile((AlraLios.Enterprise.Internal.ISStreamingUploadFile)cType);

			}
		}

		public AlraLios.Enterprise.Internal.StreamingUploadFile COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.StreamingUploadFile)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISStreamingUploadFile COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal StreamingUploadFile(AlraLios.Enterprise.Internal.ISStreamingUploadFile impl)
		{ 
			m_Impl = impl;
		}

		/// <summary>
		/// Throws InvalidCastException unless impl is itself a StreamingUploadFile, because the
		/// cast reaches through to that wrapper's COM_INTERFACE.
		/// </summary>
		public StreamingUploadFile(ISStreamingUploadFile impl) 
		{ 
			AlraLios.Enterprise.Internal.ISStreamingUploadFile source = ((StreamingUploadFile)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISStreamingUploadFile)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~StreamingUploadFile()
		{ 
			Dispose();
		}

		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);

		}

		/// <summary>
		/// pBytes goes through untyped and untouched; any checking of its type or size is left to
		/// the underlying object.
		/// </summary>
		public void PutContent(System.Object pBytes)
		{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());

// Each call forwards pBytes once. The wrapper keeps no running count of bytes or calls, so any
// rules about the order or completeness of the content are left to the caller and the underlying
// object.
m_Impl.PutContent(pBytes);
			System.GC.KeepAlive(m_Impl);

		}
	}

	public partial class Events : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISEvents 
	{
		/// <summary>
		/// Events holds int values in the underlying object: Add takes an int, the indexer unboxes
		/// an int and Count is read live, while GetEnumerator hands back the raw enumerator.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEvents m_Impl;
		internal ISEvents Interface
		{
			get
			{
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(iFace);
				return new AlraLios.Enterprise.Events((AlraLios.Enterprise.Internal.ISEvents)cType);

			}
		}

		public AlraLios.Enterprise.Internal.Events COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.Events)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISEvents COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal Events(AlraLios.Enterprise.Internal.ISEvents impl)
		{ 
			m_Impl = impl;
		}

		public Events(ISEvents impl) 
		{ 
			AlraLios.Enterprise.Internal.ISEvents source = ((Events)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISEvents)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~Events()
		{ 
			Dispose();
		}

		/// <summary>
		/// Unlike the other members, GetEnumerator has no disposed check; after Dispose it throws
		/// NullReferenceException rather than ObjectDisposedException. The items come back as the
		/// underlying object yields them, with no managed wrapping.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			System.Collections.IEnumerator retVal = (System.Collections.IEnumerator)m_Impl.GetEnumerator();
			System.GC.KeepAlive(m_Impl);

			return retVal;
		}

		
		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);

		}

		/// <summary>
		/// The indexer returns straight after the call, with no KeepAlive; a null or non-integer
		/// item from the underlying collection makes the unboxing cast throw.
		/// </summary>
		public int this[object index]
		{
			get
			{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
				return (int)m_Impl[index];
			}
		}

		/// <summary>
		/// No duplicate or range check is made here; adding the same value twice is passed on, and
		/// the underlying collection decides the outcome.
		/// </summary>
		public void Add(int eventId )
		{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());

m_Impl.Add(eventId );
			System.GC.KeepAlive(m_Impl);

		}

		/// <summary>
		/// eventToDelete is passed through untouched with no unwrapping, unlike Delete in
		/// CalendarDays and Destinations. Whether it is read as a position or as a value is up to
		/// the underlying collection.
		/// </summary>
		public void Delete(object eventToDelete)
		{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());

m_Impl.Delete(eventToDelete);
			System.GC.KeepAlive(m_Impl);

		}

		
		/// <summary>
		/// Count is read from the underlying object on every call and never cached in the wrapper,
		/// so a loop bound taken from it can go stale if items are added or deleted during the
		/// loop.
		/// </summary>
		public int Count
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.Count;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
		}

	}

	public partial class CalendarDays : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISCalendarDays 
	{
		/// <summary>
		/// CalendarDays holds CalendarDay items. The indexer, the Add overloads and the enumerator
		/// all wrap returned items in new CalendarDay objects, and Delete unwraps one before
		/// passing it down.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISCalendarDays m_Impl;
		internal ISCalendarDays Interface
		{
			get
			{
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(iFace);
				return new AlraLios.Enterprise.CalendarDays((AlraLios.Enterprise.Internal.ISCalendarDays)cType);

			}
		}

		public AlraLios.Enterprise.Internal.CalendarDays COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.CalendarDays)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISCalendarDays COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal CalendarDays(AlraLios.Enterprise.Internal.ISCalendarDays impl)
		{ 
			m_Impl = impl;
		}

		public CalendarDays(ISCalendarDays impl) 
		{ 
			AlraLios.Enterprise.Internal.ISCalendarDays source = ((CalendarDays)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISCalendarDays)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~CalendarDays()
		{ 
			Dispose();
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each item is wrapped as a CalendarDay only when Current is read, so every read of
			// Current makes a fresh wrapper that the caller must dispose on its own.
			System.Collections.IEnumerator retVal = new CalendarDaysEnum(m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);

			return retVal;
		}


		/// <summary>
		/// This adapter over the underlying enumerator changes only Current. MoveNext and Reset are
		/// forwarded unchanged, and it keeps no reference to the CalendarDays that created it.
		/// </summary>
		private class CalendarDaysEnum : System.Collections.IEnumerator 
		{
			/// <summary>
			/// Here m_Impl is the underlying enumerator, not a collection. It is never released or
			/// nulled, so this class has no disposed state of its own.
			/// </summary>
			private System.Collections.IEnumerator m_Impl;

			internal CalendarDaysEnum(System.Collections.IEnumerator e) {m_Impl = e;}

			public bool MoveNext() 
			{
				bool retVal = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);

				return retVal;
			}

			/// <summary>
			/// Reset is forwarded as is, and any exception the underlying enumerator raises for it
			/// reaches the caller.
			/// </summary>
			public void Reset() 
			{ 
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);

			}

			public object Current 
			{ 
				get 
				{
					// Current is wrapped with no null check, so a null item gives a CalendarDay
					// whose m_Impl is null and which throws ObjectDisposedException on first use.
					object retVal = new CalendarDay((AlraLios.Enterprise.Internal.ISCalendarDay)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);

					return retVal;
				}
			}
		}		
		
		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);

		}

		/// <summary>
		/// The index is an object and is passed unchanged, so any kind of key the underlying
		/// collection accepts works here too. Each read makes a new CalendarDay that takes over the
		/// returned reference.
		/// </summary>
		public CalendarDay this[object index]
		{
			get
			{
				bool boolVal;
				boolVal = m_Impl == null; 
				if(boolVal) 
					throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISCalendarDay retObj = m_Impl[index];
				System.GC.KeepAlive(m_Impl);

				// A null item from the underlying collection is passed through as null rather than
				// as an empty wrapper.
				boolVal = retObj == null; if(boolVal) return null; else return new CalendarDay(retObj);
			}
		}

		/// <summary>
		/// This is the full overload. Dates go as start day, month and year, then end day, month
		/// and year, with no check that they are valid dates or that the end follows the start.
		/// dayOfWeek is cast to the internal enum, which keeps its number, so a value of 3 arrives
		/// as 3.
		/// </summary>
		public CalendarDay Add(int startDay,int startMonth,int startYear,int endDay,int endMonth,int endYear,CeDayOfWeek dayOfWeek,int weekOfMonth)
		{
			bool boolVal;
			boolVal = m_Impl == null; 
			if(boolVal) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISCalendarDay retObj = m_Impl.Add(startDay ,startMonth ,startYear ,endDay ,endMonth ,endYear ,(AlraLios.Enterprise.Internal.CeDayOfWeek)dayOfWeek ,weekOfMonth );
			System.GC.KeepAlive(m_Impl);

			// A null result from the underlying Add comes back as null rather than as an empty
			// wrapper.
			boolVal = retObj == null; if(boolVal) return null; else return new CalendarDay(retObj);
		}

		public CalendarDay Add(int startDay,int startMonth,int startYear,int endDay,int endMonth,int endYear,CeDayOfWeek dayOfWeek)
		{
			bool boolVal;
			boolVal = m_Impl == null; 
			if(boolVal) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
			// The shorter Add overloads fill the missing trailing arguments with default values,
			// here zero for weekOfMonth; for example, Add(1,1,2000,31,12,2000) sends dayOfWeek as
			// the enum's zero value and weekOfMonth as 0.
			AlraLios.Enterprise.Internal.ISCalendarDay retObj = m_Impl.Add(startDay ,startMonth ,startYear ,endDay ,endMonth ,endYear ,(AlraLios.Enterprise.Internal.CeDayOfWeek)dayOfWeek ,default(int) );
			System.GC.KeepAlive(m_Impl);

			boolVal = retObj == null; if(boolVal) return null; else return new CalendarDay(retObj);
		}

		/// <summary>
		/// All three overloads end in the same eight-argument call, so this one is equal to calling
		/// the full overload with default(CeDayOfWeek) and 0.
		/// </summary>
		public CalendarDay Add(int startDay,int startMonth,int startYear,int endDay,int endMonth,int endYear)
		{
			bool boolVal;
			boolVal = m_Impl == null; 
			if(boolVal) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISCalendarDay retObj = m_Impl.Add(startDay ,startMonth ,startYear ,endDay ,endMonth ,endYear ,default(AlraLios.Enterprise.Internal.CeDayOfWeek) ,default(int) );
			System.GC.KeepAlive(m_Impl);

			boolVal = retObj == null; if(boolVal) return null; else return new CalendarDay(retObj);
		}

		public void Delete(object dayToDelete)
		{
			bool boolVal = m_Impl == null; 
			if(boolVal) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
			 // A managed CalendarDay is unwrapped to its underlying interface before deletion;
			 // anything else, such as an index, goes through unchanged.
			 boolVal = dayToDelete is CalendarDay; 
			if(boolVal) 
			{ m_Impl.Delete(((CalendarDay)dayToDelete).COM_INTERFACE); }
else
m_Impl.Delete(dayToDelete);
			// Delete does not dispose the CalendarDay passed in; it keeps its own reference and
			// must still be disposed separately.
			System.GC.KeepAlive(m_Impl);

		}

		
		/// <summary>
		/// Count is read live, the same as Events.Count.
		/// </summary>
		public int Count
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.Count;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
		}

	}

	public partial class Notifications : System.MarshalByRefObject, System.IDisposable, ISNotifications 
	{
		/// <summary>
		/// Notifications holds an audit option and two Destinations lists, one for success and one
		/// for failure. It has no enumerator and no Add or Delete of its own.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISNotifications m_Impl;
		internal ISNotifications Interface
		{
			get
			{
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(iFace);
				return new AlraLios.Enterprise.Notifications((AlraLios.Enterprise.Internal.ISNotifications)cType);

			}
		}

		public AlraLios.Enterprise.Internal.Notifications COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.Notifications)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISNotifications COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal Notifications(AlraLios.Enterprise.Internal.ISNotifications impl)
		{ 
			m_Impl = impl;
		}

		public Notifications(ISNotifications impl) 
		{ 
			AlraLios.Enterprise.Internal.ISNotifications source = ((Notifications)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISNotifications)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~Notifications()
		{ 
			Dispose();
		}

		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);

		}

		/// <summary>
		/// The getter casts the underlying value to CeAuditOnResult, which keeps its number, and
		/// the setter assigns value directly with no range check.
		/// </summary>
		public CeAuditOnResult AuditOption
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString()); 

				CeAuditOnResult retVal = (CeAuditOnResult)m_Impl.AuditOption;
				System.GC.KeepAlive(m_Impl);
	
				return retVal;
			}  
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());
	
				m_Impl.AuditOption = value;
				System.GC.KeepAlive(m_Impl);
	
			}
		}

		public Destinations DestinationsOnSuccess
		{
			get
			{
				bool boolVal;
				boolVal = m_Impl == null; 
				if(boolVal) 
					throw new System.ObjectDisposedException(this.GetType().ToString());
				// Each read of this property makes a new Destinations wrapper, and each one should
				// be disposed on its own.
				AlraLios.Enterprise.Internal.ISDestinations retObj = m_Impl.DestinationsOnSuccess;
				System.GC.KeepAlive(m_Impl);

				// A null list from the underlying object is returned as null, so callers must
				// check for it before using Count or Add.
				boolVal = retObj == null; if(boolVal) return null; else return new Destinations(retObj);
			}
		}

		/// <summary>
		/// This works the same as DestinationsOnSuccess but for the failure list. Each read makes
		/// its own wrapper, so the two properties never return the same instance.
		/// </summary>
		public Destinations DestinationsOnFailure
		{
			get
			{
				bool boolVal;
				boolVal = m_Impl == null; 
				if(boolVal) 
					throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISDestinations retObj = m_Impl.DestinationsOnFailure;
				System.GC.KeepAlive(m_Impl);

				boolVal = retObj == null; if(boolVal) return null; else return new Destinations(retObj);
			}
		}

	}

	public partial class ObjectRelativeIDs : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISObjectRelativeIDs 
	{
		/// <summary>
		/// ObjectRelativeIDs is an int collection like Events, with Clear in addition to Add and
		/// Delete.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISObjectRelativeIDs m_Impl;
		/// <summary>
		/// Unlike the other classes, this Interface property and the constructor from the raw
		/// interface are public, so callers outside the assembly can make wrappers directly.
		/// </summary>
		public ISObjectRelativeIDs Interface
		{
			get
			{
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(iFace);
				return new AlraLios.Enterprise.ObjectRelativeIDs((AlraLios.Enterprise.Internal.ISObjectRelativeIDs)cType);

			}
		}

		public AlraLios.Enterprise.Internal.ObjectRelativeIDs COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.ObjectRelativeIDs)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISObjectRelativeIDs COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// This constructor is public and adopts impl with no added reference, so the wrapper
		/// releases that reference on Dispose. A caller that keeps using impl after that Dispose is
		/// using a released object.
		/// </summary>
		public ObjectRelativeIDs(AlraLios.Enterprise.Internal.ISObjectRelativeIDs impl) 
		{ m_Impl = impl;}

		/// <summary>
		/// Throws InvalidCastException unless impl is an ObjectRelativeIDs, because the cast
		/// reaches through to its COM_INTERFACE.
		/// </summary>
		public ObjectRelativeIDs(ISObjectRelativeIDs impl) 
		{ 
			AlraLios.Enterprise.Internal.ISObjectRelativeIDs source = ((ObjectRelativeIDs)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISObjectRelativeIDs)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~ObjectRelativeIDs()
		{ 
			Dispose();
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Items come back raw from the underlying enumerator; there is no disposed check here.
			System.Collections.IEnumerator retVal = (System.Collections.IEnumerator)m_Impl.GetEnumerator();
			System.GC.KeepAlive(m_Impl);

			return retVal;
		}

		
		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);

		}

		public void Delete(object index)
		{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());

m_Impl.Delete(index);
			System.GC.KeepAlive(m_Impl);

		}

		/// <summary>
		/// Clear is forwarded as is. The wrapper has no local state to reset, so Count and the
		/// indexer afterwards show whatever the underlying object reports.
		/// </summary>
		public void Clear()
		{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());

m_Impl.Clear();
			System.GC.KeepAlive(m_Impl);

		}

		public int this[object index]
		{
			get
			{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
				// The value is unboxed to int with no KeepAlive; a null item throws.
				return (int)m_Impl[index];
			}
		}

		/// <summary>
		/// newId is sent as an int, and no duplicate check is made here.
		/// </summary>
		public void Add(int newId )
		{
			if (m_Impl == null) 
				throw new System.ObjectDisposedException(this.GetType().ToString());

m_Impl.Add(newId );
			System.GC.KeepAlive(m_Impl);

		}

		
		public int Count
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.Count;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
		}
	}

	public partial class Destinations : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISDestinations 
	{
		/// <summary>
		/// Destinations holds Destination items. Like CalendarDays it wraps each returned item and
		/// unwraps a Destination passed to Delete, and it also carries a Cleanup flag.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISDestinations m_Impl;
		internal ISDestinations Interface
		{
			get
			{
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(iFace);
				return new AlraLios.Enterprise.Destinations((AlraLios.Enterprise.Internal.ISDestinations)cType);

			}
		}

		public AlraLios.Enterprise.Internal.Destinations COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.Destinations)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISDestinations COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal Destinations(AlraLios.Enterprise.Internal.ISDestinations impl)
		{ 
			m_Impl = impl;
		}

		public Destinations(ISDestinations impl) 
		{ 
			AlraLios.Enterprise.Internal.ISDestinations source = ((Destinations)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISDestinations)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~Destinations()
		{ 
			Dispose();
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each Current makes a new Destination wrapper with no null check, the same as for
			// calendar days.
			System.Collections.IEnumerator retVal = new DestinationsEnum(m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);

			return retVal;
		}


		/// <summary>
		/// This is the same adapter as CalendarDaysEnum, except that Current is wrapped as a
		/// Destination.
		/// </summary>
		private class DestinationsEnum : System.Collections.IEnumerator 
		{
			private System.Collections.IEnumerator m_Impl;

			internal DestinationsEnum(System.Collections.IEnumerator e) {m_Impl = e;}

			public bool MoveNext() 
			{
				bool retVal = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);

				return retVal;
			}

			public void Reset() 
			{ 
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);

			}

			public object Current 
			{ 
				get 
				{
					object retVal = new Destination((AlraLios.Enterprise.Internal.ISDestination)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);

					return retVal;
				}
			}
		}		
		
		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);

		}

		/// <summary>
		/// index is passed unchanged, and a null item is returned as null. A found item comes back
		/// in a new Destination on every read, so two reads of the same index give different
		/// wrapper instances.
		/// </summary>
		public Destination this[object index]
		{
			get
			{
				bool boolVal;
				boolVal = m_Impl == null; 
				if(boolVal) 
					throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISDestination retObj = m_Impl[index];
				System.GC.KeepAlive(m_Impl);

				boolVal = retObj == null; if(boolVal) return null; else return new Destination(retObj);
			}
		}

		/// <summary>
		/// name is passed unchanged, so a null or empty name is not checked here. A null result
		/// from the underlying Add is returned as null.
		/// </summary>
		public Destination Add(string name)
		{
			bool boolVal;
			boolVal = m_Impl == null; 
			if(boolVal) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISDestination retObj = m_Impl.Add(name );
			System.GC.KeepAlive(m_Impl);

			boolVal = retObj == null; if(boolVal) return null; else return new Destination(retObj);
		}

		public void Delete(object itemToDelete)
		{
			bool boolVal = m_Impl == null; 
			if(boolVal) 
				throw new System.ObjectDisposedException(this.GetType().ToString());
			 // A managed Destination is unwrapped to its underlying interface so the underlying
			 // collection receives the object it knows; other keys go through unchanged.
			 boolVal = itemToDelete is Destination; 
			if(boolVal) 
			{ m_Impl.Delete(((Destination)itemToDelete).COM_INTERFACE); }
else
m_Impl.Delete(itemToDelete);
			System.GC.KeepAlive(m_Impl);

		}

		
		/// <summary>
		/// Cleanup is a forwarded bool flag; this wrapper does nothing with it itself, and Dispose
		/// does not read it.
		/// </summary>
		public bool Cleanup
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				bool retVal = (bool)m_Impl.Cleanup;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.Cleanup = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		
		/// <summary>
		/// Count is read live, as in the other collections.
		/// </summary>
		public int Count
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.Count;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
		}

	}

	public partial class CalendarDay : System.MarshalByRefObject, System.IDisposable, ISCalendarDay 
	{
		/// <summary>
		/// CalendarDay exposes start and end year, month and day, plus WeekNumber and DayOfWeek,
		/// and each one is read and written one value at a time on the underlying object.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISCalendarDay m_Impl;
		internal ISCalendarDay Interface
		{
			get
			{
				System.IntPtr iFace = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object cType = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iFace, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(iFace);
				return new AlraLios.Enterprise.CalendarDay((AlraLios.Enterprise.Internal.ISCalendarDay)cType);

			}
		}

		public AlraLios.Enterprise.Internal.CalendarDay COM_CLASS
		{
			get 
			{
				return (AlraLios.Enterprise.Internal.CalendarDay)m_Impl;
			}
		}

		public AlraLios.Enterprise.Internal.ISCalendarDay COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal CalendarDay(AlraLios.Enterprise.Internal.ISCalendarDay impl)
		{ 
			m_Impl = impl;
		}

		public CalendarDay(ISCalendarDay impl) 
		{ 
			// The argument must be a CalendarDay; the new wrapper takes its own reference to the
			// same object, so disposing one leaves the other usable.
			AlraLios.Enterprise.Internal.ISCalendarDay source = ((CalendarDay)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISCalendarDay)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~CalendarDay()
		{ 
			Dispose();
		}

		public virtual void Dispose() 
		{

			if (m_Impl != null) 
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);

		}

		/// <summary>
		/// Each date part is set on its own with no range check or cross-check, so setting
		/// StartYear to 2001 while EndYear stays 2000 is passed on as is.
		/// </summary>
		public int StartYear
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.StartYear;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.StartYear = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		/// <summary>
		/// A month of 13 or 0 is not rejected here; any validation is left to the underlying
		/// object.
		/// </summary>
		public int StartMonth
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.StartMonth;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.StartMonth = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		/// <summary>
		/// Day values are not checked against the month, so a StartDay of 31 with StartMonth 2 is
		/// passed on unchanged.
		/// </summary>
		public int StartDay
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.StartDay;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.StartDay = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		public int EndYear
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.EndYear;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.EndYear = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		public int EndMonth
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.EndMonth;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.EndMonth = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		public int EndDay
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.EndDay;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.EndDay = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		/// <summary>
		/// In Add this value is passed as weekOfMonth; the overloads without it send 0.
		/// </summary>
		public int WeekNumber
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				int retVal = (int)m_Impl.WeekNumber;
				System.GC.KeepAlive(m_Impl);

				return retVal;
			} 
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());

				m_Impl.WeekNumber = value;
				System.GC.KeepAlive(m_Impl);

			}
		}

		/// <summary>
		/// The getter casts the underlying value to the public CeDayOfWeek, which keeps its number.
		/// </summary>
		public CeDayOfWeek DayOfWeek
		{
			get 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString()); 

				CeDayOfWeek retVal = (CeDayOfWeek)m_Impl.DayOfWeek;
				System.GC.KeepAlive(m_Impl);
	
				return retVal;
			}  
			set 
			{
				if (m_Impl == null) 
					throw new System.ObjectDisposedException(this.GetType().ToString());
	
				// The managed enum is assigned straight to the underlying property; no range check
				// is made on its value.
				m_Impl.DayOfWeek = value;
				System.GC.KeepAlive(m_Impl);
	
			}
		}

	}
}
