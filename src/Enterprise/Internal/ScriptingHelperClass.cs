using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{	[ComImport, TypeLibType(TypeLibTypeFlags.FAppObject|TypeLibTypeFlags.FCanCreate|TypeLibTypeFlags.FPreDeclId|TypeLibTypeFlags.FHidden), DefaultMember("GetInterface"), Guid("2C2F0155-9C48-4D39-B2D2-AFBFA285B946"), ClassInterface(ClassInterfaceType.None)]
	public class ScriptingHelperClass : ISScriptingHelper, ScriptingHelper
	{	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetInterface([MarshalAs(UnmanagedType.IDispatch), In] object CurrentInterface, [MarshalAs(UnmanagedType.BStr), In] string InterfaceToObtain);
	}
}
