namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Loads the viewer's strings for the current culture from the CRViewerSys table.
	/// </summary>
	internal sealed class ResourceLoader
	{
		private ResourceLoader()
		{
		}

		public static string GetString(string name)
		{
			return CRViewerSys.GetString(name);
		}
	}
}
