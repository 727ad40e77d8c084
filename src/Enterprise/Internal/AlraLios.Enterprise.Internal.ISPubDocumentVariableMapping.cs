/*
 * Describes one document variable mapping as a dual COM interface. Its variable name, profile ID,
 * subreport name and multilingual identifiers are read and written as properties, and
 * SetPublicationInfo passes an InfoObject to the native object.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType((short) 4160)]
	[Guid("0ED40970-A7A0-4827-BCCD-DA3D3B08A436")]
	public interface ISPubDocumentVariableMapping
	{
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void SetPublicationInfo([In, MarshalAs(UnmanagedType.Interface)] InfoObject pISPubInfo);
		// Members the wrappers call that the type library import left out.
		string VariableName { get; set; }
		int ProfileID { get; set; }
		string SubreportName { get; set; }
		string MultilingualUniverseCUID { get; set; }
		string MultilingualVariableID { get; set; }
	}
}
