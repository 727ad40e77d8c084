namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	/// <summary>
	/// The PluginInterface class
	/// </summary>
	public class PluginInterface: MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Kept as an untyped object because the plugin's COM interface type is not fixed in this
		/// class.
		/// </summary>
		private object m_Impl;

		internal PluginInterface(object impl)
		{
			// Takes ownership of impl. Dispose calls ReleaseComObject on it, which throws
			// ArgumentException if impl is not a COM object.
			m_Impl = impl;
		}


		/// <summary>
		/// returns an internal .NET object
		/// </summary>
		public object Interface
		{
			get
			{ 
				// Interface and COM_INTERFACE return the same reference without adding a COM
				// reference.
				return m_Impl;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public object COM_INTERFACE
		{
			get
			{ 
				return m_Impl;
			}
		}
		~PluginInterface(){ 
			Dispose();
		}

		/// <summary>
		/// Releases a COM object
		/// </summary>
		/// <remarks>
		/// called automatically by a destructor
		/// </remarks>
		public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
		
	}
}
