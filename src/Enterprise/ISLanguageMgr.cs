/*
 * Exposes installed and supported languages, each as a read-only Lsids collection.
 */
namespace AlraLios.Enterprise
{
	/// <summary>
	/// ISLanguageMgr
	/// </summary>
	public interface ISLanguageMgr
	{
		AlraLios.Enterprise.Lsids InstalledLanguages { get; }

		AlraLios.Enterprise.Lsids SupportedLanguages { get; }
	}
}
