namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Provides the scheduling information about an object. This is always used in conjunction with an InfoObject.
	/// </summary>
	/// <remarks>
	/// coclass has additional members
	/// </remarks>
	public partial class SchedulingInfo : MarshalByRefObject, IDisposable, ISSchedulingInfo
	{
		private AlraLios.Enterprise.Internal.ISSchedulingInfo m_Impl;
		/// <summary>
		/// Builds a second wrapper over a fresh runtime callable wrapper for the same COM identity,
		/// so disposing the returned object does not release this instance's m_Impl, and the
		/// reverse.
		/// </summary>
		internal ISSchedulingInfo Interface
		{
			get 
			{
				// GetIUnknownForObject adds a reference to the IUnknown; the Release below
				// balances it once the typed object has been obtained.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				// Throws NullReferenceException after disposal, because m_Impl is null and there
				// is no disposed check here.
				object oCLR = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr, m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);

				// The result must be disposed by its caller; otherwise its finalizer releases the
				// new runtime callable wrapper.
				object o = new SchedulingInfo((AlraLios.Enterprise.Internal.ISSchedulingInfo)oCLR);

				return (ISSchedulingInfo)o;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.SchedulingInfo COM_CLASS
		{
			get
			{ 
				// The cast throws InvalidCastException if m_Impl implements the interface but is
				// not the coclass, and yields null after disposal.
				return (AlraLios.Enterprise.Internal.SchedulingInfo)m_Impl;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.ISSchedulingInfo COM_INTERFACE
		{
			get
			{ 
				// Returns the wrapped object without adding a reference; after this wrapper is
				// disposed, the returned object has been released and is unusable.
				return m_Impl;
			}
		}

		/// <summary>
		/// Takes ownership of impl: Dispose and the finalizer call ReleaseComObject on it. A null
		/// impl produces a wrapper whose members throw ObjectDisposedException at once.
		/// </summary>
		internal SchedulingInfo(AlraLios.Enterprise.Internal.ISSchedulingInfo impl)
		{
			this.m_Impl = impl; 
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref=" SchedulingInfo"/> class
		/// </summary>
		/// <param name="impl"><see cref="AlraLios.Enterprise.ISSchedulingInfo"/> to use for implementation</param>
		public SchedulingInfo(ISSchedulingInfo impl)
		{ 
			// Throws InvalidCastException unless impl is this wrapper class. The new wrapper
			// takes its own reference, so disposing either one leaves the other usable.
			AlraLios.Enterprise.Internal.ISSchedulingInfo source = ((SchedulingInfo)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISSchedulingInfo)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}
		
		/// <summary>
		/// The finalizer runs on the finalizer thread and releases the COM object from there when
		/// the wrapper was never disposed.
		/// </summary>
		~SchedulingInfo(){ 
			// Calling Dispose from the finalizer reaches GC.SuppressFinalize, which has no effect
			// during finalization.
			Dispose();
		}
		
		/// <summary>
		/// Release a COM object
		/// </summary>
		/// <remarks>
		/// called automatically by a destructor
		/// </remarks>
        public virtual void Dispose()
        {
            // The null check makes repeated Dispose calls no-ops and lets the member guards report
            // the disposed state.
            if (m_Impl != null)
            {
                // ReleaseComObject decrements the runtime callable wrapper count shared by every
                // managed reference to the same COM object in this AppDomain, not only this
                // wrapper's.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            // Dispose suppresses finalization even when m_Impl was already null.
            GC.SuppressFinalize(this);
        }
		
		/// <summary>
		/// Determines whether the object should run right now
		/// </summary>
		public bool RightNow
		{ 
			get
			{
				// The guard throws ObjectDisposedException instead of a NullReferenceException
				// from the interop call.
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				bool _retVal = m_Impl.RightNow;
				// KeepAlive keeps m_Impl reachable until the COM call has returned, so the
				// finalizer cannot release it mid-call. Every member below repeats the same guard,
				// call and KeepAlive pattern.
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.RightNow = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the minute interval at which the object should run
		/// </summary>
		public short IntervalMinutes
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				short _retVal = m_Impl.IntervalMinutes;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.IntervalMinutes = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the months in which the object should run at a given interval
		/// </summary>
		public short IntervalMonths
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				short _retVal = m_Impl.IntervalMonths;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.IntervalMonths = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the Nth day in which to run the object
		/// </summary>
		public short IntervalNthDay
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				short _retVal = m_Impl.IntervalNthDay;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.IntervalNthDay = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the hour interval in which to run the object
		/// </summary>
		public short IntervalHours
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				short _retVal = m_Impl.IntervalHours;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.IntervalHours = value; 
				GC.KeepAlive(m_Impl);
			}
		}        
		/// <summary>
		/// Gets or sets the date on which to start  running the object
		/// </summary>
		public System.DateTime BeginDate
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				System.DateTime _retVal = m_Impl.BeginDate;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.BeginDate = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the date after which not to run the object
		/// </summary>
		public System.DateTime EndDate
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				System.DateTime _retVal = m_Impl.EndDate;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.EndDate = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the schedule flags
		/// </summary>
		public CeScheduleFlags Flags
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				CeScheduleFlags _retVal = m_Impl.Flags;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.Flags = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the type of schedule for the object
		/// </summary>
		public CeScheduleType Type
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				CeScheduleType _retVal = m_Impl.Type;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.Type = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the method for choosing a server group
		/// </summary>
		public CeGroupChoice ServerGroupChoice
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				CeGroupChoice _retVal = m_Impl.ServerGroupChoice;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.ServerGroupChoice = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the time between retries, in minutes
		/// </summary>
		public int RetryInterval
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				int _retVal = m_Impl.RetryInterval;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.RetryInterval = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the number of retry attempts allowed
		/// </summary>
		public int RetriesAllowed
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				int _retVal = m_Impl.RetriesAllowed;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.RetriesAllowed = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the server group
		/// </summary>
		public int ServerGroup
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				int _retVal = m_Impl.ServerGroup;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.ServerGroup = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets the day interval to run the object on
		/// </summary>
		public short IntervalDays
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				short _retVal = m_Impl.IntervalDays;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.IntervalDays = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// ID of IUser if scheduling on behalf of someone else
		/// </summary>
		public int ScheduleOnBehalfOf
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				int _retVal = m_Impl.ScheduleOnBehalfOf;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.ScheduleOnBehalfOf = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// ID of Calendar Template
		/// </summary>
		public int CalendarTemplate
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				int _retVal = m_Impl.CalendarTemplate;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.CalendarTemplate = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Determines whether the object should run on the cluster that originated it
		/// </summary>
		public bool RunOnOriginatingCluster
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				bool _retVal = m_Impl.RunOnOriginatingCluster;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.RunOnOriginatingCluster = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Returns the properties of the current plugin object for the current plugin
		/// </summary>
		public AlraLios.Enterprise.Properties Properties
		{ 
			get
			{
				AlraLios.Enterprise.Internal.ISProperties _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				// Each read wraps the returned COM object in a new Properties wrapper that the
				// caller owns; a null from COM passes through as null instead of an empty wrapper.
				_impl = m_Impl.Properties;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Properties(_impl);
			}
		}
		/// <summary>
		/// Gets the other objects on which the object running is conditionally dependent
		/// </summary>
		public AlraLios.Enterprise.Events Dependencies
		{ 
			get
			{
				AlraLios.Enterprise.Internal.ISEvents _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				// A new Events wrapper is created on every read, so two reads give two wrappers
				// that each release their own reference.
				_impl = m_Impl.Dependencies;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Events(_impl);
			}
		}

		/// <summary>
		/// Gets the objects that are conditionally dependent on the completion of the object running
		/// </summary>
		public AlraLios.Enterprise.Events Dependants
		{ 
			get
			{
				AlraLios.Enterprise.Internal.ISEvents _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.Dependants;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Events(_impl);
			}
		}

		/// <summary>
		/// Gets the calendar days on which to run the object
		/// </summary>
		public AlraLios.Enterprise.CalendarDays CalendarRunDays
		{ 
			get
			{
				AlraLios.Enterprise.Internal.ISCalendarDays _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.CalendarRunDays;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.CalendarDays(_impl);
			}
		}

		/// <summary>
		/// Gets the timezone in which to run the object
		/// </summary>
		public CeTimeZone TimeZone
		{
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				// TimeZone, Outcome, Status and ErrorMessage have no setter in this wrapper even
				// though the COM interface may expose one.
				CeTimeZone _retVal = m_Impl.TimeZone;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
		}

		/// <summary>
		/// Returns the destination
		/// </summary>
		public AlraLios.Enterprise.Destination Destination
		{ 
			get
			{
				AlraLios.Enterprise.Internal.ISDestination _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				// Destination and AlertDestination each return a fresh Destination wrapper;
				// changes made through it go to the COM object, and the wrapper should be disposed
				// after use.
				_impl = m_Impl.Destination;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Destination(_impl);
			}
		}

		/// <summary>
		/// Indicates the outcome of the report last time it was run
		/// </summary>
		public CeScheduleOutcome Outcome
		{
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				CeScheduleOutcome _retVal = m_Impl.Outcome;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
		}

		/// <summary>
		/// Contains the status of the report instance
		/// </summary>
		public CeScheduleStatus Status
		{
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				CeScheduleStatus _retVal = m_Impl.Status;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
		}

		/// <summary>
		/// Gets the error message
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				string _retVal = m_Impl.ErrorMessage;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
		}

		/// <summary>
		/// Gets the alert destination
		/// </summary>
		/// <remarks>
		/// Use IDestination::CopyToPlugin to set plugin
		/// </remarks>
		public AlraLios.Enterprise.Destination AlertDestination
		{ 
			get
			{
				AlraLios.Enterprise.Internal.ISDestination _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.AlertDestination;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Destination(_impl);
			}
		}

		/// <summary>
		/// Gets the list of notifications for this instance
		/// </summary>
		public AlraLios.Enterprise.Notifications Notifications
		{
			get
			{
				AlraLios.Enterprise.Internal.ISNotifications _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.Notifications;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Notifications(_impl);
			}
		}

		/// <summary>
		/// Gets list of child objects whose schedule depends on the status of those objects
		/// </summary>
		public AlraLios.Enterprise.ObjectRelativeIDs MultiPassObjects
		{
			get
			{
				AlraLios.Enterprise.Internal.ISObjectRelativeIDs _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.MultiPassObjects;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.ObjectRelativeIDs(_impl);
			}
		}

		/// <summary>
		/// Returns the list of destinations
		/// </summary>
		public AlraLios.Enterprise.Destinations Destinations
		{ 
			get
			{
				AlraLios.Enterprise.Internal.ISDestinations _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.Destinations;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Destinations(_impl);
			}
		}

	}
}
