using System;
using System.Collections;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Represents a collection of DestinationPluginArtifact objects.
	/// </summary>
	public partial class DestinationPluginArtifacts : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISDestinationPluginArtifacts
	{
		private AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts m_Impl;
		#region Implementation
		/// <summary>
		/// Gives the caller a separate DestinationPluginArtifacts whose Dispose releases its own
		/// runtime wrapper rather than this collection's.
		/// </summary>
		public ISDestinationPluginArtifacts Interface { get { System.IntPtr __unknown__ = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl); object __typedObject__ = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(__unknown__, m_Impl.GetType()) : m_Impl); System.Runtime.InteropServices.Marshal.Release(__unknown__); return (ISDestinationPluginArtifacts)(new DestinationPluginArtifacts((AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts)__typedObject__)); } }
		public AlraLios.Enterprise.Internal.DestinationPluginArtifacts COM_CLASS { get { return (AlraLios.Enterprise.Internal.DestinationPluginArtifacts)m_Impl; } }
		public AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts COM_INTERFACE { get { return m_Impl; } }
		/// <summary>
		/// Takes ownership of impl; the later Dispose or finalizer releases it.
		/// </summary>
		public DestinationPluginArtifacts(AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts impl) { m_Impl = impl; }
		/// <summary>
		/// The cast requires a DestinationPluginArtifacts instance; the new wrapper holds its own
		/// reference to the same COM object, so disposing either one leaves the other usable.
		/// </summary>
		public DestinationPluginArtifacts(ISDestinationPluginArtifacts impl) { AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts source = ((DestinationPluginArtifacts)impl).COM_INTERFACE; System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source); m_Impl = (AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source); System.Runtime.InteropServices.Marshal.Release(unknown); }
		/// <summary>
		/// Finalizer fallback that releases the COM object when Dispose was never called.
		/// </summary>
		~DestinationPluginArtifacts() { Dispose(); }
		#endregion
		#region Additional methods
		/// <summary>
		/// Unlike the other members this has no disposal check, so a disposed collection fails with
		/// a null reference here.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() { System.Collections.IEnumerator __retval__ = new DestinationPluginArtifactsEnum(m_Impl.GetEnumerator());GC.KeepAlive(m_Impl);return __retval__; }
		/// <summary>
		/// Safe to call more than once, since m_Impl is cleared after the first release.
		/// </summary>
		public virtual void Dispose() { if ( m_Impl != null ) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null;} GC.SuppressFinalize( this ); }
		#endregion
		#region Defines enumerator types
		/// <summary>
		/// Adapts the COM enumerator so each item comes back as a DestinationPluginArtifact
		/// wrapper.
		/// </summary>
		private class DestinationPluginArtifactsEnum : System.Collections.IEnumerator
		{
			internal DestinationPluginArtifactsEnum(System.Collections.IEnumerator e) { m_Impl = e; }
			public bool MoveNext() { bool __retval__ = m_Impl.MoveNext();GC.KeepAlive(m_Impl);return __retval__; }
			public void Reset() { m_Impl.Reset(); GC.KeepAlive(m_Impl); }
			/// <summary>
			/// A fresh wrapper is built on every access of Current, and each one must be disposed
			/// on its own.
			/// </summary>
			public object Current { get { object __retval__ = new DestinationPluginArtifact((AlraLios.Enterprise.Internal.ISDestinationPluginArtifact)m_Impl.Current);GC.KeepAlive(m_Impl);return __retval__; } }
			private  System.Collections.IEnumerator m_Impl;
		}
		#endregion
		#region ReportDefinition
		/// <summary>
		/// Gets a destination artifact by its index in the list.
		/// </summary>
		public DestinationPluginArtifact this[object index] { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); DestinationPluginArtifact __retval__ = null;AlraLios.Enterprise.Internal.ISDestinationPluginArtifact __engineRetVal__ = null;__engineRetVal__ = m_Impl[index]; GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DestinationPluginArtifact(__engineRetVal__);return __retval__; } }
		/// <summary>
		/// Adds a new destination artifact to the collection of destination artifacts. 
		/// </summary>
		/// <param name="name">The name that you want to assign to the destination artifact. </param>
		/// <param name="mode">The distribution mode for the artifact created by the new DestinationPluginArtifact object. </param>
		public DestinationPluginArtifact Add(string name, CeDistributionMode mode) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString()); DestinationPluginArtifact __retval__ = null;AlraLios.Enterprise.Internal.ISDestinationPluginArtifact __engineRetVal__ = null;__engineRetVal__ = m_Impl.Add(name,(AlraLios.Enterprise.Internal.CeDistributionMode)mode); GC.KeepAlive(m_Impl);if ( __engineRetVal__ != null ) __retval__ = new DestinationPluginArtifact(__engineRetVal__);return __retval__; }
		/// <summary>
		/// Deletes the specified destination artifact.
		/// </summary>
		public void Delete(object itemToDelete) { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());if ( itemToDelete is DestinationPluginArtifact ) { m_Impl.Delete(((DestinationPluginArtifact)itemToDelete).COM_INTERFACE); }else { m_Impl.Delete(itemToDelete); }GC.KeepAlive(m_Impl); }
		/// <summary>
		/// Gets or sets a setting that indicates whether to remove output that the destination plug-in created or to leave the output at the location that the user specified. 
		/// </summary>
		public bool Cleanup { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());bool __retval__ = m_Impl.Cleanup;GC.KeepAlive(m_Impl);return __retval__; } set { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());m_Impl.Cleanup = value;GC.KeepAlive(m_Impl); } }
		/// <summary>
		/// Gets the current number of objects in the collection.
		/// </summary>
		public int Count { get { if ( m_Impl == null ) throw new System.ObjectDisposedException(this.GetType().ToString());int __retval__ = m_Impl.Count;GC.KeepAlive(m_Impl);return __retval__; } }
		#endregion
	}
}
