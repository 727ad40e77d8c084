/*
 * Holds an untyped destination-options object, hands it back unchanged through Interface and
 * COM_INTERFACE, and releases it on Dispose or finalization when it is a COM object.
 */
using System;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Represents destination options.
	/// </summary>
	public class DestinationOptions : MarshalByRefObject, System.IDisposable
	{
		#region Implementation
		/// <summary>
		/// Stores impl as given, taking no reference of its own.
		/// </summary>
		public DestinationOptions(object impl) { m_Impl=impl; }
		public object Interface { get { return m_Impl; } }
		public object COM_INTERFACE { get { return m_Impl; } }
		private object m_Impl;
		~DestinationOptions() { Dispose(); }
		public virtual void Dispose() { if ( m_Impl != null ) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null;} GC.SuppressFinalize( this ); }
		#endregion
	}
}
