/*
 * Declares a managed view of an existing COM callback interface that receives solution and project
 * lifecycle notifications, with projects passed as IVsHierarchy from the shell interop library.
 * The runtime matches it to the native interface by its identifier and by the order of its ten
 * methods. Each method hands back its status as a raw 32-bit code instead of throwing. The query
 * methods take a cancel array that is marshalled in both directions, so values an implementation
 * writes there reach the native caller.
 */
using Microsoft.VisualStudio.Shell.Interop;
namespace AlraLios.VSDesigner.Interop
{
	/// <summary>
	/// ComImport with the Guid makes the runtime bind to an existing interface with that identifier
	/// rather than defining a new one, so changing the Guid makes interface queries for it fail.
	/// Because the interface derives from IUnknown only, each method takes a vtable slot in
	/// declaration order directly after IUnknown's three, so reordering, inserting or removing
	/// methods shifts every later slot and misroutes calls.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("A8516B56-7421-4DBD-AB87-57AF7A2E85DE")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.CLSCompliant(false)]
	public interface IVsSolutionEvents
	{
		/// <summary>
		/// PreserveSig keeps the int as the method's real return value; without it, interop would
		/// expect an exception-based signature and the declared int would not match the native
		/// slot.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnAfterOpenProject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy hierarchy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int added);

		/// <summary>
		/// The cancel array travels as a C-style pointer to its first element, and In plus Out
		/// means the callee's writes are copied back after the call, which is how a query method
		/// reports its answer without using the return code.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnQueryCloseProject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy hierarchy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int removing, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]  int[] cancel);

		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnBeforeCloseProject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy hierarchy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int removed);

		/// <summary>
		/// This method takes the stub hierarchy first and the real one second, while
		/// OnBeforeUnloadProject takes them the other way round; both parameters share one type, so
		/// a swapped argument compiles silently.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnAfterLoadProject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy stubHierarchy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy realHierarchy);

		/// <summary>
		/// Only the real hierarchy is passed here, with the same in-and-out cancel array as the
		/// other query methods.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnQueryUnloadProject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy realHierarchy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]  int[] cancel);

		/// <summary>
		/// Real hierarchy first, stub second; keep this order in line with the native slot, as
		/// noted for OnAfterLoadProject.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnBeforeUnloadProject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy realHierarchy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVsHierarchy stubHierarchy);

		/// <summary>
		/// The reserved argument is marshalled as an interface pointer, and newSolution as a plain
		/// 32-bit integer.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnAfterOpenSolution([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] object reserved, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int newSolution);

		/// <summary>
		/// This is the solution-level counterpart of OnQueryCloseProject and answers through the
		/// cancel array the same way.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnQueryCloseSolution([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] object reserved, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]  int[] cancel);

		/// <summary>
		/// This takes only the reserved interface pointer and no cancel array, so an implementation
		/// has no means to refuse here.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnBeforeCloseSolution([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] object reserved);

		/// <summary>
		/// This takes the same single reserved pointer as OnBeforeCloseSolution; it is the last
		/// slot in the vtable, so any new method placed after it would take a slot the native
		/// interface does not define.
		/// </summary>
		[return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]	int OnAfterCloseSolution([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] object reserved);
	}
}
