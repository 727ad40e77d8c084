namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// TreeView selectionModes
	/// </summary>
	public enum SelectionMode
	{
		/// <summary>
		/// Zero is MultiExtended, so an unset value allows extended selection, not None.
		/// </summary>
		MultiExtended = 0,
		MultiSimple = 1,
		None = 2,
		One = 3
	}
}
