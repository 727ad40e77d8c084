namespace AlraLios.VSShell.CodeGen
{
	/// <summary>
	/// Summary description for ReportClassWriterLanguage.
	/// </summary>
	public enum ReportClassWriterLanguage
	{
		/// <summary>
		/// Values start at 1, so a zero value matches neither language.
		/// </summary>
		CSharp = 1,
		VB = 2
	}
}
