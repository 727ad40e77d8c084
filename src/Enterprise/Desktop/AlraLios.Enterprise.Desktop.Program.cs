/*
 * Wraps COM program objects in disposable managed classes: binary, Java and script program
 * settings, global program settings, and a Program info object that hands out the three program
 * kinds. Each wrapper keeps one interface reference in m_Impl. Its forwarding properties and
 * methods throw ObjectDisposedException once m_Impl is null; otherwise they forward the call and
 * then pass m_Impl to GC.KeepAlive. A wrapper can come from an internal constructor that takes
 * over the reference it is given, or from a copy or PluginInterface constructor that takes a
 * reference of its own. The Interface getter also builds a fresh wrapper. Dispose, whether called
 * directly or from the finalizer, releases a COM reference once and nulls m_Impl, so any later
 * forwarded call throws.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
public partial class BinaryProgram : System.MarshalByRefObject, System.IDisposable, ISBinaryProgram
	{
		/// <summary>
		/// Holds the COM-side interface or a managed implementation of it. It is null after
		/// Dispose, and that null is what each forwarding member tests before it throws
		/// ObjectDisposedException.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram m_Impl;

		/// <summary>
		/// Each read builds a new BinaryProgram around the same underlying object, so the caller
		/// owns the result and should dispose it separately from this wrapper.
		/// </summary>
		internal ISBinaryProgram Interface
        {
            get
            {
				// GetIUnknownForObject adds a native reference to the object, and the Release call
				// two lines down balances it once the typed object is in hand.
				IntPtr unknownPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				// A managed implementation is reused as it is. Only a COM object goes through
				// GetTypedObjectForIUnknown, which asks for m_Impl's own runtime type and yields a
				// reference the new wrapper can release on its own.
				object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknownPtr, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(unknownPtr);
				// The internal constructor adds no reference, so the one gained above becomes the
				// new wrapper's to release.
				return (ISBinaryProgram) (new AlraLios.Enterprise.Desktop.BinaryProgram((AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram) typedObjectForIUnknown));
            }
        }


		/// <summary>
		/// Exposes m_Impl as the concrete Internal.BinaryProgram class. The cast throws
		/// InvalidCastException if m_Impl is some other implementation, and it returns null after
		/// Dispose because no disposed check is made here.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.BinaryProgram COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.BinaryProgram) m_Impl;
			}
		}


		/// <summary>
		/// Returns the stored interface as it is, without adding a reference. The copy constructor
		/// reads the source wrapper through this, and it gives null once this wrapper is disposed.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}



		/// <summary>
		/// Takes over impl as given, with no reference of its own, so this wrapper's Dispose or
		/// finalizer releases it. The Interface getter and Program.BinaryProgram build wrappers
		/// this way.
		/// </summary>
		internal BinaryProgram(AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram impl)
		{ m_Impl = impl; }

		/// <summary>
		/// The argument must really be a BinaryProgram, or the cast throws InvalidCastException.
		/// The new wrapper takes its own reference to the COM interface, so disposing either wrapper
		/// leaves the other usable.
		/// </summary>
		public BinaryProgram(AlraLios.Enterprise.Desktop.ISBinaryProgram impl)
		{
			// A null argument throws NullReferenceException here. A source that was already
			// disposed yields null, which leaves this wrapper disposed from the start, so its
			// members throw ObjectDisposedException.
			AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram src = ((AlraLios.Enterprise.Desktop.BinaryProgram) impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				// The typed lookup returns the runtime's wrapper for that IUnknown with its count
				// raised, and that count is what this wrapper's ReleaseComObject later lowers.
				src = (AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				// This balances only the native AddRef from GetIUnknownForObject; the typed object
				// obtained above keeps its own hold.
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		/// <summary>
		/// If a wrapper was never disposed, the finalizer still releases its reference. The null
		/// check inside Dispose lets it run after an explicit Dispose without releasing twice.
		/// </summary>
		~BinaryProgram() { Dispose(); }

		/// <summary>
		/// Dispose can be called repeatedly. The first call releases m_Impl and clears it; later
		/// calls find it null and only suppress finalization. It is virtual so that a derived
		/// wrapper can release its own references as well.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// ReleaseComObject drops the wrapper's reference count by this wrapper's reference;
				// wrappers built by the public copy constructor hold their own.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				// Clearing the field makes every later forwarded call throw
				// ObjectDisposedException instead of reaching a released object.
				m_Impl = null;
			}
			// Once the reference is gone the finalizer has nothing left to do, so finalization is
			// skipped.
			GC.SuppressFinalize(this);
		} // Dispose()


		/// <summary>
		/// newVal goes to m_Impl unchanged; this wrapper makes no check or conversion of the
		/// untyped value.
		/// </summary>
		public void AddFile(object newVal)
		{
			// Each forwarding member starts with this check, and the exception names the runtime
			// type of the wrapper.
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.AddFile(newVal);
			// Reading m_Impl again after the call keeps the referenced object reachable until the
			// forwarded call has returned.
			GC.KeepAlive(m_Impl);
		} // AddFile()


		public string UserName
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.UserName;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserName = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // UserName


		public string Args
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.Args;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Args = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Args


		public string WorkingDir
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.WorkingDir;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.WorkingDir = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // WorkingDir


		/// <summary>
		/// The value travels in both directions as an untyped object, and this wrapper does no
		/// conversion either way.
		/// </summary>
		public object EnvironmentVars
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				object returnValue = (object) m_Impl.EnvironmentVars;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.EnvironmentVars = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // EnvironmentVars


		public object ExternalDependencies
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				object returnValue = (object) m_Impl.ExternalDependencies;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.ExternalDependencies = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // ExternalDependencies


		/// <summary>
		/// This property is write-only. Neither this wrapper nor ISBinaryProgram offers a getter
		/// for it, so only FileName and FileNames can be read back.
		/// </summary>
		public object File
		{
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.File = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // File


		public string FileName
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.FileName;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // FileName


		public object FileNames
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				object returnValue = (object) m_Impl.FileNames;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // FileNames


		/// <summary>
		/// The password can be set but never read through this wrapper. HasPassword and
		/// IsPasswordNotEmpty are the only readable password state.
		/// </summary>
		public string Password
		{
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Password = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Password


		public bool HasPassword
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.HasPassword;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // HasPassword


		public bool IsPasswordNotEmpty
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.IsPasswordNotEmpty;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // IsPasswordNotEmpty

	} // BinaryProgram
}
namespace AlraLios.Enterprise.Desktop
{
public partial class JavaProgram : System.MarshalByRefObject, System.IDisposable, ISJavaProgram
	{
		/// <summary>
		/// Follows the same ownership rules as BinaryProgram: it holds one reference, releases it
		/// in Dispose and is null once disposed.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISJavaProgram m_Impl;

		/// <summary>
		/// Each read returns a new JavaProgram over the same object, and the caller must dispose
		/// that new wrapper separately from this one.
		/// </summary>
		internal ISJavaProgram Interface
        {
            get
            {
				IntPtr unknownPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknownPtr, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(unknownPtr);
				return (ISJavaProgram) (new AlraLios.Enterprise.Desktop.JavaProgram((AlraLios.Enterprise.Desktop.Internal.ISJavaProgram) typedObjectForIUnknown));
            }
        }


		/// <summary>
		/// The cast throws InvalidCastException when m_Impl is not the concrete
		/// Internal.JavaProgram class. It returns null after Dispose.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.JavaProgram COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.JavaProgram) m_Impl;
			}
		}


		public AlraLios.Enterprise.Desktop.Internal.ISJavaProgram COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}



		/// <summary>
		/// Takes over impl with no reference of its own. Program.JavaProgram builds wrappers this
		/// way around the reference it receives.
		/// </summary>
		internal JavaProgram(AlraLios.Enterprise.Desktop.Internal.ISJavaProgram impl)
		{ m_Impl = impl; }

		/// <summary>
		/// impl must really be a JavaProgram, or the cast throws InvalidCastException; a null impl
		/// throws NullReferenceException. The new wrapper then holds a reference of its own.
		/// </summary>
		public JavaProgram(AlraLios.Enterprise.Desktop.ISJavaProgram impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISJavaProgram src = ((AlraLios.Enterprise.Desktop.JavaProgram) impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISJavaProgram)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		/// <summary>
		/// The finalizer runs Dispose so that an undisposed wrapper still releases its COM
		/// reference.
		/// </summary>
		~JavaProgram() { Dispose(); }

		/// <summary>
		/// The first call releases and clears m_Impl. Later calls skip the release and only
		/// suppress finalization.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		} // Dispose()


		public string UserName
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.UserName;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserName = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // UserName


		public string Args
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.Args;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Args = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Args


		public string WorkingDir
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.WorkingDir;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.WorkingDir = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // WorkingDir


		/// <summary>
		/// Passes the string straight through in both directions with no checks on its content.
		/// </summary>
		public string Classpath
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.Classpath;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Classpath = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Classpath


		public string MainClass
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.MainClass;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.MainClass = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // MainClass


		/// <summary>
		/// This property is write-only, just as it is in ISJavaProgram.
		/// </summary>
		public object File
		{
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.File = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // File


		public string FileName
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.FileName;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // FileName


		/// <summary>
		/// The password can be set but never read back; HasPassword and IsPasswordNotEmpty report
		/// on it instead.
		/// </summary>
		public string Password
		{
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Password = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Password


		public bool HasPassword
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.HasPassword;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // HasPassword


		public bool IsPasswordNotEmpty
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.IsPasswordNotEmpty;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // IsPasswordNotEmpty

	} // JavaProgram
}
namespace AlraLios.Enterprise.Desktop
{
public partial class ScriptProgram : System.MarshalByRefObject, System.IDisposable, ISScriptProgram
	{
		/// <summary>
		/// Follows the same pattern as the other program wrappers: it owns one reference and clears
		/// it on Dispose.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISScriptProgram m_Impl;

		/// <summary>
		/// Each read yields a new ScriptProgram, and the caller must dispose it separately.
		/// </summary>
		internal ISScriptProgram Interface
        {
            get
            {
				IntPtr unknownPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknownPtr, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(unknownPtr);
				return (ISScriptProgram) (new AlraLios.Enterprise.Desktop.ScriptProgram((AlraLios.Enterprise.Desktop.Internal.ISScriptProgram) typedObjectForIUnknown));
            }
        }


		/// <summary>
		/// The cast throws InvalidCastException for any other implementation and gives null after
		/// Dispose.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.ScriptProgram COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.ScriptProgram) m_Impl;
			}
		}


		public AlraLios.Enterprise.Desktop.Internal.ISScriptProgram COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}



		/// <summary>
		/// Takes over impl with no extra reference. Program.ScriptProgram builds wrappers this way.
		/// </summary>
		internal ScriptProgram(AlraLios.Enterprise.Desktop.Internal.ISScriptProgram impl)
		{ m_Impl = impl; }

		/// <summary>
		/// impl must be a ScriptProgram or the cast throws. A disposed source leaves this wrapper
		/// disposed as well.
		/// </summary>
		public ScriptProgram(AlraLios.Enterprise.Desktop.ISScriptProgram impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISScriptProgram src = ((AlraLios.Enterprise.Desktop.ScriptProgram) impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISScriptProgram)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		/// <summary>
		/// The finalizer makes sure the reference is released even if Dispose is never called.
		/// </summary>
		~ScriptProgram() { Dispose(); }

		/// <summary>
		/// Dispose can be called repeatedly, because the null check skips the release once m_Impl
		/// is cleared.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		} // Dispose()


		public string UserName
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.UserName;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserName = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // UserName


		public string Args
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.Args;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Args = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Args


		public string WorkingDir
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.WorkingDir;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.WorkingDir = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // WorkingDir


		/// <summary>
		/// This property is write-only; FileName is the readable side.
		/// </summary>
		public object File
		{
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.File = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // File


		public string FileName
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.FileName;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // FileName


		/// <summary>
		/// This property is write-only, with HasPassword and IsPasswordNotEmpty as the readable
		/// state.
		/// </summary>
		public string Password
		{
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Password = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Password


		public bool HasPassword
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.HasPassword;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // HasPassword


		public bool IsPasswordNotEmpty
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.IsPasswordNotEmpty;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // IsPasswordNotEmpty

	} // ScriptProgram
}
namespace AlraLios.Enterprise.Desktop
{
public partial class ProgramGlobal : System.MarshalByRefObject, System.IDisposable, ISProgramGlobal
	{
		/// <summary>
		/// Holds the interface for global program settings. It is null once the wrapper is
		/// disposed.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISProgramGlobal m_Impl;

		/// <summary>
		/// Each read builds a new ProgramGlobal on the same object, which the caller owns and
		/// disposes.
		/// </summary>
		internal ISProgramGlobal Interface
        {
            get
            {
				IntPtr unknownPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknownPtr, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(unknownPtr);
				return (ISProgramGlobal) (new AlraLios.Enterprise.Desktop.ProgramGlobal((AlraLios.Enterprise.Desktop.Internal.ISProgramGlobal) typedObjectForIUnknown));
            }
        }


		/// <summary>
		/// The cast throws InvalidCastException unless m_Impl is the concrete
		/// Internal.ProgramGlobal class.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.ProgramGlobal COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.ProgramGlobal) m_Impl;
			}
		}


		public AlraLios.Enterprise.Desktop.Internal.ISProgramGlobal COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}



		/// <summary>
		/// Wraps the COM object behind an existing PluginInterface and takes a reference of its
		/// own, so disposing this wrapper leaves existingObject usable. A null existingObject
		/// throws NullReferenceException when COM_INTERFACE is read.
		/// </summary>
		public ProgramGlobal(PluginInterface existingObject)
		{
			// This native reference is only needed for the lookup below and is released right
			// after it.
			IntPtr unknownPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			// For a COM object this yields a typed reference under the plugin object's own runtime
			// type. A managed object is reused as it is.
			object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknownPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release(unknownPtr);
			// For a COM object, this cast queries for the ProgramGlobal interface and throws
			// InvalidCastException if the underlying object does not support it.
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISProgramGlobal) typedObjectForIUnknown;
		}

		/// <summary>
		/// The explicit conversion builds a new wrapper through the constructor above, so the
		/// result holds its own reference and must be disposed.
		/// </summary>
		public static explicit operator ProgramGlobal(PluginInterface existingObject)
		{
			return (new AlraLios.Enterprise.Desktop.ProgramGlobal(existingObject));
		}

		/// <summary>
		/// Takes over impl with no extra reference.
		/// </summary>
		internal ProgramGlobal(AlraLios.Enterprise.Desktop.Internal.ISProgramGlobal impl)
		{ m_Impl = impl; }

		/// <summary>
		/// impl must be a ProgramGlobal, or the cast throws InvalidCastException. A null impl
		/// throws NullReferenceException.
		/// </summary>
		public ProgramGlobal(AlraLios.Enterprise.Desktop.ISProgramGlobal impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISProgramGlobal src = ((AlraLios.Enterprise.Desktop.ProgramGlobal) impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISProgramGlobal)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		/// <summary>
		/// The finalizer releases the reference when the wrapper is never disposed.
		/// </summary>
		~ProgramGlobal() { Dispose(); }

		/// <summary>
		/// Releases and clears m_Impl on the first call only. Later calls just suppress
		/// finalization.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		} // Dispose()


		/// <summary>
		/// The setting is forwarded without checks; any rule relating it to other settings lives in
		/// the object behind m_Impl.
		/// </summary>
		public bool RunBinaryAndScriptAllowed
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.RunBinaryAndScriptAllowed;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.RunBinaryAndScriptAllowed = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // RunBinaryAndScriptAllowed


		public bool RunJavaAllowed
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.RunJavaAllowed;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.RunJavaAllowed = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // RunJavaAllowed


		public bool JavaImpersonationUsed
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.JavaImpersonationUsed;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.JavaImpersonationUsed = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // JavaImpersonationUsed


		public bool GlobalCredentialsEnabled
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.GlobalCredentialsEnabled;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.GlobalCredentialsEnabled = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // GlobalCredentialsEnabled


		public string UserName
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.UserName;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserName = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // UserName


		/// <summary>
		/// Write-only, like the password on each program kind.
		/// </summary>
		public string Password
		{
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Password = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // Password


		public bool HasPassword
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.HasPassword;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // HasPassword


		public bool IsPasswordNotEmpty
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool returnValue = (bool) m_Impl.IsPasswordNotEmpty;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // IsPasswordNotEmpty

	} // ProgramGlobal
}
namespace AlraLios.Enterprise.Desktop
{
/// <summary>
/// The numeric codes that Program.ProgramType maps onto, running from 0 (undefined) to 3 (script).
/// </summary>
public enum CeProgramType
	{
		ceUndefined = 0,
		ceBinary = 1,
		ceJavaProgram = 2,
		ceScript = 3
	} // enum CeProgramType
}
namespace AlraLios.Enterprise.Desktop
{
public partial class Program : InfoObject, System.IDisposable, ISProgram
	{
		/// <summary>
		/// Program's own typed reference. The InfoObject base keeps a separate one, and Dispose
		/// releases both.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISProgram m_Impl;

		/// <summary>
		/// Each read creates a new Program whose base and m_Impl both come from the typed object,
		/// and the caller must dispose it.
		/// </summary>
		internal ISProgram Interface
        {
            get
            {
				IntPtr unknownPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknownPtr, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(unknownPtr);
				return (ISProgram) (new AlraLios.Enterprise.Desktop.Program((AlraLios.Enterprise.Desktop.Internal.ISProgram) typedObjectForIUnknown));
            }
        }


		/// <summary>
		/// The cast throws InvalidCastException unless m_Impl is the concrete Internal.Program
		/// class.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.Program COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.Program) m_Impl;
			}
		}


		public AlraLios.Enterprise.Desktop.Internal.ISProgram COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}



		/// <summary>
		/// The base constructor gets existingObject first. This body then takes a separate typed
		/// reference for m_Impl, so Dispose has two references to release.
		/// </summary>
		public Program(PluginInterface existingObject) : base(existingObject)
		{
			IntPtr unknownPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object typedObjectForIUnknown = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknownPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release(unknownPtr);
			// For a COM object, this cast queries for the program interface and throws
			// InvalidCastException when the object is not a program.
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISProgram) typedObjectForIUnknown;
		}

		/// <summary>
		/// The explicit conversion delegates to the constructor above, so the result owns its own
		/// references.
		/// </summary>
		public static explicit operator Program(PluginInterface existingObject)
		{
			return (new AlraLios.Enterprise.Desktop.Program(existingObject));
		}

		/// <summary>
		/// The same COM object is handed to the InfoObject base and kept here, each with a reference
		/// of its own that it releases on Dispose.
		/// </summary>
		internal Program(AlraLios.Enterprise.Desktop.Internal.ISProgram impl) : base((AlraLios.Enterprise.Internal.ISInfoObject) impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISProgram)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}

		/// <summary>
		/// The finalizer routes through the override, so both Program's reference and the base's
		/// are released.
		/// </summary>
		~Program() { Dispose(); }

		/// <summary>
		/// This releases the program's own COM reference first and then lets the InfoObject base
		/// release its reference. Both run because the internal constructor hands the COM object to
		/// the base and keeps a reference of its own in m_Impl.
		/// </summary>
		public override void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			base.Dispose();
			GC.SuppressFinalize(this);
		} // Dispose()


		/// <summary>
		/// Both directions convert by numeric value. C# does not check the range of an enum cast,
		/// so a number outside 0 to 3 arrives as an unnamed CeProgramType value.
		/// </summary>
		public AlraLios.Enterprise.Desktop.CeProgramType ProgramType
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// The value is mapped by number, so for example 2 becomes ceJavaProgram and 3
				// becomes ceScript.
				AlraLios.Enterprise.Desktop.CeProgramType returnValue = (AlraLios.Enterprise.Desktop.CeProgramType) m_Impl.ProgramType;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.ProgramType = value;
				GC.KeepAlive(m_Impl);
			} // set
		} // ProgramType


		/// <summary>
		/// Calls the get_DeltaEx accessor with nDeltaFlags unchanged. This wrapper does not
		/// interpret the flags.
		/// </summary>
		public string GetDeltaEx(int nDeltaFlags)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string returnValue = (string) m_Impl.get_DeltaEx(nDeltaFlags);
			GC.KeepAlive(m_Impl);
			return returnValue;

		} // GetDeltaEx()


		/// <summary>
		/// The locale value goes to get_MLTitle unchanged, and the string comes back as the COM
		/// side returns it.
		/// </summary>
		public string GetMLTitle(int lLocaleVal)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string returnValue = (string) m_Impl.get_MLTitle(lLocaleVal);
			GC.KeepAlive(m_Impl);
			return returnValue;

		} // GetMLTitle()


		/// <summary>
		/// This variant differs from GetMLTitle only by passing bFallBack through to get_MLTitleEx.
		/// </summary>
		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string returnValue = (string) m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return returnValue;

		} // GetMLTitleEx()


		/// <summary>
		/// The locale value goes to get_MLDescription unchanged.
		/// </summary>
		public string GetMLDescription(int lLocaleVal)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string returnValue = (string) m_Impl.get_MLDescription(lLocaleVal);
			GC.KeepAlive(m_Impl);
			return returnValue;

		} // GetMLDescription()


		/// <summary>
		/// Passes bFallBack through to get_MLDescriptionEx along with the locale value.
		/// </summary>
		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string returnValue = (string) m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return returnValue;

		} // GetMLDescriptionEx()


		/// <summary>
		/// The public CeLocaleOptions is converted to the internal enum by numeric value. A null
		/// result comes back as null; anything else is wrapped in a new Files object.
		/// </summary>
		public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			// The cast maps the option by number, so the public and internal enums must keep
			// matching values.
			AlraLios.Enterprise.Internal.ISFiles value = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
			GC.KeepAlive(m_Impl);
			if (value == null)
                return null;
			return (new Files(value));

		} // GetFilesEx()


		/// <summary>
		/// Uses the same option conversion and null handling as GetFilesEx, without a locale
		/// string.
		/// </summary>
		public Files GetSourceFiles(CeLocaleOptions locOptions)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles value = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
			GC.KeepAlive(m_Impl);
			if (value == null)
                return null;
			return (new Files(value));

		} // GetSourceFiles()


		/// <summary>
		/// Each read wraps the returned interface in a new BinaryProgram through the internal
		/// constructor, which takes over that reference. Reading twice therefore gives two
		/// wrappers, and each must be disposed.
		/// </summary>
		public AlraLios.Enterprise.Desktop.BinaryProgram BinaryProgram
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram value = (AlraLios.Enterprise.Desktop.Internal.ISBinaryProgram) m_Impl.BinaryProgram;
				GC.KeepAlive(m_Impl);
				// A null sub-object yields null rather than a wrapper around null.
				if (value == null)
                    return null;
				return (new AlraLios.Enterprise.Desktop.BinaryProgram(value));
			} // get
		} // BinaryProgram


		/// <summary>
		/// Each read produces a new JavaProgram wrapper that owns the returned reference. Null
		/// comes back when there is none.
		/// </summary>
		public AlraLios.Enterprise.Desktop.JavaProgram JavaProgram
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Desktop.Internal.ISJavaProgram value = (AlraLios.Enterprise.Desktop.Internal.ISJavaProgram) m_Impl.JavaProgram;
				GC.KeepAlive(m_Impl);
				if (value == null)
                    return null;
				return (new AlraLios.Enterprise.Desktop.JavaProgram(value));
			} // get
		} // JavaProgram


		/// <summary>
		/// Each read produces a new ScriptProgram wrapper that owns the returned reference. Null
		/// comes back when there is none.
		/// </summary>
		public AlraLios.Enterprise.Desktop.ScriptProgram ScriptProgram
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Desktop.Internal.ISScriptProgram value = (AlraLios.Enterprise.Desktop.Internal.ISScriptProgram) m_Impl.ScriptProgram;
				GC.KeepAlive(m_Impl);
				if (value == null)
                    return null;
				return (new AlraLios.Enterprise.Desktop.ScriptProgram(value));
			} // get
		} // ScriptProgram


		public string ResultMimeType
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string returnValue = (string) m_Impl.ResultMimeType;
				GC.KeepAlive(m_Impl);
				return returnValue;
			} // get
		} // ResultMimeType


        /// <summary>
        /// Returns the untyped value from m_Impl without conversion; WriteResult and ResultLength
        /// work through InfoObject.StreamContent instead.
        /// </summary>
        public object ResultByteStream
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                object returnValue = (object) m_Impl.ResultByteStream;
                GC.KeepAlive(m_Impl);
                return returnValue;
            } // get
        } // ResultByteStream

        /// <summary>
        /// Wraps the returned ID list in a new ObjectRelativeIDs, or returns null when the COM side
        /// gives none.
        /// </summary>
        public ObjectRelativeIDs CorporateCategories
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISObjectRelativeIDs value = (AlraLios.Enterprise.Internal.ISObjectRelativeIDs) m_Impl.CorporateCategories;
				GC.KeepAlive(m_Impl);
				if (value == null)
                    return null;
				return (new ObjectRelativeIDs(value));
			} // get
		} // CorporateCategories


		public ObjectRelativeIDs PersonalCategories
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISObjectRelativeIDs value = (AlraLios.Enterprise.Internal.ISObjectRelativeIDs) m_Impl.PersonalCategories;
				GC.KeepAlive(m_Impl);
				if (value == null)
                    return null;
				return (new ObjectRelativeIDs(value));
			} // get
		} // PersonalCategories


		/// <summary>
		/// Does not use m_Impl or the disposed check. It hands this object and the stream to
		/// InfoObject.StreamContent.WriteContent, which does the writing.
		/// </summary>
		public void WriteResult(System.IO.Stream fs)
		{
			InfoObject.StreamContent.WriteContent(this, fs);

		} // WriteResult()


		/// <summary>
		/// Reads the length through InfoObject.StreamContent.GetStreamLength rather than through
		/// m_Impl, and returns it as an int.
		/// </summary>
		public int ResultLength
		{
			get
			{
				return (InfoObject.StreamContent.GetStreamLength(this));
			} // get
		} // ResultLength

	} // Program
}
namespace AlraLios.Enterprise.Desktop
{
/// <summary>
/// The public contract that BinaryProgram implements. The copy constructor accepts this type but
/// casts it to BinaryProgram, so any other implementation throws InvalidCastException there.
/// </summary>
public interface ISBinaryProgram
	{
		void AddFile(object newVal);

		string UserName { get; set; }

		string Args { get; set; }

		string WorkingDir { get; set; }

		object EnvironmentVars { get; set; }

		object ExternalDependencies { get; set; }

		/// <summary>
		/// Setter only, so code written against this interface cannot read the file object back.
		/// </summary>
		object File { set; }

		string FileName { get; }

		object FileNames { get; }

		/// <summary>
		/// Setter only; HasPassword and IsPasswordNotEmpty are the readable password state.
		/// </summary>
		string Password { set; }

		bool HasPassword { get; }

		bool IsPasswordNotEmpty { get; }

	} // ISBinaryProgram
}
namespace AlraLios.Enterprise.Desktop
{
/// <summary>
/// The public contract for JavaProgram. The copy constructor accepts only the concrete JavaProgram
/// class behind it.
/// </summary>
public interface ISJavaProgram
	{
		string UserName { get; set; }

		string Args { get; set; }

		string WorkingDir { get; set; }

		string Classpath { get; set; }

		string MainClass { get; set; }

		object File { set; }

		string FileName { get; }

		string Password { set; }

		bool HasPassword { get; }

		bool IsPasswordNotEmpty { get; }

	} // ISJavaProgram
}
namespace AlraLios.Enterprise.Desktop
{
/// <summary>
/// The public contract that Program implements. Its sub-object properties return new wrappers that
/// the caller must dispose.
/// </summary>
public interface ISProgram
	{
		CeProgramType ProgramType { get; set; }

		string GetDeltaEx(int nDeltaFlags);

		string GetMLTitle(int lLocaleVal);

		string GetMLTitleEx(int lLocaleVal, bool bFallBack);

		string GetMLDescription(int lLocaleVal);

		string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);

		Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);

		Files GetSourceFiles(CeLocaleOptions locOptions);

		/// <summary>
		/// Implemented in Program by building a new wrapper on each read, or by returning null when
		/// there is no binary program.
		/// </summary>
		BinaryProgram BinaryProgram { get; }

		JavaProgram JavaProgram { get; }

		ScriptProgram ScriptProgram { get; }

		string ResultMimeType { get; }

		object ResultByteStream { get; }

		ObjectRelativeIDs CorporateCategories { get; }

		ObjectRelativeIDs PersonalCategories { get; }

	} // ISProgram
}
namespace AlraLios.Enterprise.Desktop
{
/// <summary>
/// The public contract for ProgramGlobal. The copy constructor accepts only the concrete
/// ProgramGlobal class behind it.
/// </summary>
public interface ISProgramGlobal
	{
		bool RunBinaryAndScriptAllowed { get; set; }

		bool RunJavaAllowed { get; set; }

		bool JavaImpersonationUsed { get; set; }

		bool GlobalCredentialsEnabled { get; set; }

		string UserName { get; set; }

		string Password { set; }

		bool HasPassword { get; }

		bool IsPasswordNotEmpty { get; }

	} // ISProgramGlobal
}
namespace AlraLios.Enterprise.Desktop
{
/// <summary>
/// The public contract for ScriptProgram. Its password members, like those of the other program
/// kinds, are write-only with read-only status flags.
/// </summary>
public interface ISScriptProgram
	{
		string UserName { get; set; }

		string Args { get; set; }

		string WorkingDir { get; set; }

		object File { set; }

		string FileName { get; }

		string Password { set; }

		bool HasPassword { get; }

		bool IsPasswordNotEmpty { get; }

	} // ISScriptProgram
}
