namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// printmode of a CRView
	/// </summary>
	public enum PrintMode
	{
		/// <summary>
		/// No member is zero, so default(PrintMode) matches no defined mode.
		/// </summary>
		PrintToPrinter = 1,
		PrintOutputController = 2
	}
}
