/*
 * Wraps a COM calendar-day object in a managed class. Every property reads or writes straight
 * through the held interface, and once Dispose has cleared that reference, any property call
 * throws ObjectDisposedException. The internal constructor adopts a reference as given. The public
 * constructor derives a fresh wrapper from an existing one, and the Interface getter does the same
 * through the internal constructor. Dispose, called directly or from the finalizer, releases a COM
 * reference once and can be called again without effect.
 */
using System;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
	public partial class BusinessCalendarDay : MarshalByRefObject,IDisposable, ISBusinessCalendarDay
	{
		/// <summary>
		/// Null after Dispose, or when a constructor was given a null reference; every property
		/// checks it before use.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay m_Impl;

		internal ISBusinessCalendarDay Interface 
		{ 
	get
	{
		// GetIUnknownForObject adds a reference, which the Release below gives back, so the getter
		// leaves the count as it found it; a non-COM implementation passes through unchanged.
		IntPtr iUnknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		object typedObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknown, m_Impl.GetType()) : m_Impl); 
		System.Runtime.InteropServices.Marshal.Release(iUnknown); 

		// The result goes through the internal constructor, so it adopts typedObj without adding a
		// reference of its own.
		return (ISBusinessCalendarDay)(new BusinessCalendarDay((AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay)typedObj));

	}
	}

	/// <summary>
	/// After Dispose, both this cast and COM_INTERFACE yield null rather than throwing.
	/// </summary>
	public AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDay COM_CLASS{ get { return (AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDay)(m_Impl); } }

		public AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay COM_INTERFACE{ get { return m_Impl; } }


		/// <summary>
		/// Adopts impl as given, so a later Dispose here calls ReleaseComObject on that very
		/// object.
		/// </summary>
		internal BusinessCalendarDay(AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay impl) 
		{
			m_Impl = impl;	
		}


		/// <summary>
		/// impl must be a BusinessCalendarDay; any other ISBusinessCalendarDay implementation makes
		/// the cast throw. The new wrapper holds its own runtime-callable wrapper for the same COM
		/// object, so disposing either one leaves the other usable.
		/// </summary>
		public BusinessCalendarDay(ISBusinessCalendarDay impl) 
		{
			// A null impl throws NullReferenceException here. A disposed wrapper yields a null
			// src, so the new wrapper starts out disposed and its properties throw
			// ObjectDisposedException.
			AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay src = ((BusinessCalendarDay)impl).COM_INTERFACE;
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				// GetUniqueObjectForIUnknown builds a runtime-callable wrapper outside the shared
				// cache; the Release that follows gives back the reference GetIUnknownForObject
				// added.
				src = (AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay)System.Runtime.InteropServices.Marshal.GetUniqueObjectForIUnknown(unk);
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		/// <summary>
		/// Runs Dispose if the caller never did; the SuppressFinalize inside Dispose keeps this
		/// from running after an explicit Dispose.
		/// </summary>
		~BusinessCalendarDay()
		{
			Dispose();
		}

		public virtual void Dispose()
		{			
			if(m_Impl != null)
			{
				// ReleaseComObject decrements this runtime-callable wrapper's count; wrappers built
				// by the public constructor hold their own.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				// Clearing the field makes repeat calls, including one from the finalizer, skip
				// the release.
				m_Impl = null;
			} 
			GC.SuppressFinalize(this);		
		}


		/// <summary>
		/// Each property below follows the same pattern. A disposed wrapper throws; otherwise the
		/// value goes to or comes from the COM object unchanged, with no range check here.
		/// KeepAlive holds the runtime-callable wrapper reachable until the call has returned.
		/// </summary>
		public int StartYear
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.StartYear;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.StartYear = value;
				GC.KeepAlive(m_Impl);

			}
		}



		public int StartMonth
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.StartMonth;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.StartMonth = value;
				GC.KeepAlive(m_Impl);

			}
		}



		public int StartDay
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.StartDay;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.StartDay = value;
				GC.KeepAlive(m_Impl);

			}
		}



		public int EndYear
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.EndYear;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.EndYear = value;
				GC.KeepAlive(m_Impl);

			}
		}



		public int EndMonth
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.EndMonth;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.EndMonth = value;
				GC.KeepAlive(m_Impl);

			}
		}



		public int EndDay
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.EndDay;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.EndDay = value;
				GC.KeepAlive(m_Impl);

			}
		}



		public int WeekNumber
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.WeekNumber;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.WeekNumber = value;
				GC.KeepAlive(m_Impl);

			}
		}



		/// <summary>
		/// CeDayOfWeek values pass through as they are, with no check on this side.
		/// </summary>
		public CeDayOfWeek DayOfWeek
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				CeDayOfWeek retVal = m_Impl.DayOfWeek;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.DayOfWeek = value;
				GC.KeepAlive(m_Impl);

			}
		}



		public int GroupID
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.GroupID;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}

			set 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				m_Impl.GroupID = value;
				GC.KeepAlive(m_Impl);

			}
		}


	}
}
