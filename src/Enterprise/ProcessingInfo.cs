namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Contains information such as format and parameters that specify the content, structure and presentation of an object
	/// </summary>
	/// <remarks>
	/// coclass has additional members
	/// </remarks>
	public partial class ProcessingInfo : MarshalByRefObject, IDisposable, ISProcessingInfo
	{
		private AlraLios.Enterprise.Internal.ISProcessingInfo m_Impl;
		/// <summary>
		/// returns an internal .NET object
		/// </summary>
		public ISProcessingInfo Interface
		{
			get 
			{
				// Unlike the other wrappers this Interface is public, so outside callers receive a
				// separately owned ProcessingInfo that they must dispose.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object oCLR = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr, m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);

				object o = new ProcessingInfo((AlraLios.Enterprise.Internal.ISProcessingInfo)oCLR);

				return (ISProcessingInfo)o;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.ProcessingInfo COM_CLASS
		{
			get
			{ 
				return (AlraLios.Enterprise.Internal.ProcessingInfo)m_Impl;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.ISProcessingInfo COM_INTERFACE
		{
			get
			{ 
				return m_Impl;
			}
		}

		internal ProcessingInfo(AlraLios.Enterprise.Internal.ISProcessingInfo impl)
		{
			this.m_Impl = impl; 
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref=" ProcessingInfo"/> class
		/// </summary>
		/// <param name="impl"><see cref="AlraLios.Enterprise.ISProcessingInfo"/> to use for implementation</param>
		public ProcessingInfo(ISProcessingInfo impl)
		{ 
			// Throws InvalidCastException for any ISProcessingInfo that is not this wrapper class;
			// the new wrapper takes its own reference, so disposing one leaves the other usable.
			AlraLios.Enterprise.Internal.ISProcessingInfo source = ((ProcessingInfo)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISProcessingInfo)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}
		
		~ProcessingInfo(){ 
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
            if (m_Impl != null)
            {
                // This releases the reference shared with any other wrapper over the same COM
                // object, including ones made through the public constructor.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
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
				_impl = m_Impl.Properties;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.Properties(_impl);
			}
		}

		/// <summary>
		/// LocaleIDs for which the object has been processed
		/// </summary>
		public object ProcessedRunLocales
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				// The value passes through as the untyped object from COM without conversion or
				// copying by this wrapper.
				object _retVal = m_Impl.ProcessedRunLocales;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
		}

	}
}
