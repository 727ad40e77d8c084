/*
 * Extends the InfoObject wrapper with the destination-plugin interface, so one object serves both
 * roles. The base class keeps its own reference to the underlying object, while this class keeps a
 * second, typed reference in m_Impl. Dispose releases this class's reference first and then calls
 * the base Dispose. Properties and ScheduleOptions read through m_Impl and wrap any result in a
 * new object that the caller owns.
 */
using System;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Represents destination plug-ins.
	/// </summary>
	public partial class DestinationPlugin : InfoObject, System.IDisposable, ISDestinationPlugin
	{
		private AlraLios.Enterprise.Internal.ISDestinationPlugin m_Impl;
		/// <summary>
		/// These members hide the base ones rather than override them, so a caller holding the
		/// object as an InfoObject gets the base versions instead.
		/// </summary>
		public new ISDestinationPlugin Interface { get { System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(__unknown__); return (ISDestinationPlugin)(new DestinationPlugin((AlraLios.Enterprise.Internal.ISDestinationPlugin)__typedObject__)); } }
		public new AlraLios.Enterprise.Internal.DestinationPlugin COM_CLASS { get { return (AlraLios.Enterprise.Internal.DestinationPlugin)m_Impl; } }
		public new AlraLios.Enterprise.Internal.ISDestinationPlugin COM_INTERFACE { get { return m_Impl; } }
		/// <summary>
		/// The base receives existingObject, and this class takes its own reference to the same
		/// underlying object. The cast throws InvalidCastException when that object does not
		/// implement ISDestinationPlugin.
		/// </summary>
		public DestinationPlugin(PluginInterface existingObject) : base(existingObject)
		{
			System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release(__unknown__);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISDestinationPlugin)__typedObject__;
		}
		/// <summary>
		/// Every conversion creates a new wrapper, which must be disposed separately from
		/// existingObject.
		/// </summary>
		public static explicit operator DestinationPlugin(PluginInterface existingObject) { return new DestinationPlugin(existingObject); }
		public DestinationPlugin(AlraLios.Enterprise.Internal.ISDestinationPlugin impl) : base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				// GetIUnknownForObject adds a native reference that the Release below removes,
				// leaving the typed object as this instance's only reference.
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Internal.ISDestinationPlugin)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}
		/// <summary>
		/// impl must be a DestinationPlugin. The base is handed impl itself as an ISInfoObject,
		/// while m_Impl gets a reference of its own to the wrapper's underlying object.
		/// </summary>
		public DestinationPlugin(ISDestinationPlugin impl) : base((ISInfoObject)impl) { AlraLios.Enterprise.Internal.ISDestinationPlugin source = ((DestinationPlugin)impl).COM_INTERFACE; System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source); m_Impl = (AlraLios.Enterprise.Internal.ISDestinationPlugin)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source); System.Runtime.InteropServices.Marshal.Release(unknown); }
		~DestinationPlugin() { Dispose(); }
		public override void Dispose()
		{
			if (m_Impl != null)
			{
				// Releasing here before base.Dispose means this class's reference goes first and
				// the base then releases its own; a managed implementation is only dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			base.Dispose();
			GC.SuppressFinalize(this);
		}
		#region ReportDefinition
		/// <summary>
		/// Gets the destination properties.
		/// </summary>
		public Properties Properties { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());Properties __retval__ = null;AlraLios.Enterprise.Internal.ISProperties __engineRetVal__ = null;__engineRetVal__ = m_Impl.Properties; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new Properties(__engineRetVal__);return __retval__; } }
		/// <summary>
		/// Gets the destination options.
		/// </summary>
		public DestinationOptions ScheduleOptions { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());DestinationOptions __retval__ = null;object __engineRetVal__ = null;__engineRetVal__ = m_Impl.ScheduleOptions; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DestinationOptions(__engineRetVal__);return __retval__; } }
		#endregion
	}
}
