/*
 * Names two target languages, C# as 1 and VB as 2.
 */
namespace AlraLios.VSDesigner.CodeGen
{
	using Microsoft.VisualStudio.Shell;
	using VSIP = Microsoft.VisualStudio.Shell.Interop;
	
	public enum ReportClassWriterLanguage
	{
		CSharp = 1,
		VB = 2
	}
}
