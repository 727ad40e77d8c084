using AlraLios.Enterprise.Desktop.Internal;

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// ISHyperlink
	/// </summary>
	/// <remarks>
	/// Represents a hyperlink.
	/// </remarks>
	public interface ISHyperlink
	{
		/// <summary>
		/// Returns the URL of the Hyperlink.
		/// </summary>
		string Name { get; set; }
		/// <summary>
		/// Call to get delta information.
		/// </summary>
		/// <param name="nDeltaFlags">
		/// Indicates which delta properties to return
		/// </param>
		string GetDeltaEx(int  nDeltaFlags);
		/// <summary>
		/// Returns the Title of the object for the specified language. If it is not localized in they specified Language an CeException will be thrown with  eResultCode==FailedInvalidLocaleConversion .
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		string GetMLTitle(int  lLocaleVal);
		/// <summary>
		/// Returns the Title of the object for the specified language. if it is not localized in they specified Language, the localized Title value or the default value is based on fallback status(bFallBack) will be returned.
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		/// <param name="bFallBack">
		/// Indicates whether or not you want to get instance localized value if the corresponding property value does not exist.
		/// </param>
		string GetMLTitleEx(int  lLocaleVal, bool  bFallBack);
		/// <summary>
		/// Returns the Description of the object for the specified language. If it is not localized in they specified Language an CeException will be thrown with  eResultCode==FailedInvalidLocaleConversion .
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		string GetMLDescription(int  lLocaleVal);
		/// <summary>
		/// Returns the Description of the object for the specified language. if it is not localized in they specified Language, the localized Description value or the default value is based on fallback status(bFallBack) will be returned.
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		/// <param name="bFallBack">
		/// Indicates whether or not you want to get instance localized value if the corresponding property value does not exist.
		/// </param>
		string GetMLDescriptionEx(int  lLocaleVal, bool  bFallBack);
		/// <summary>
		/// Accesses all the "File" objects pertaining to the Source Document .
		/// </summary>
		/// <param name="bstrLocale">
		/// language
		/// </param>
		Files GetFilesEx(string  bstrLocale, CeLocaleOptions  locOptions);
		/// <summary>
		/// Accesses all the "File" objects pertaining to the Source Document .
		/// </summary>
		Files GetSourceFiles(CeLocaleOptions  locOptions);
		/// <summary>
		/// Returns the list of corporate category ids for an object.
		/// </summary>
		ObjectRelativeIDs CorporateCategories { get; } 
		/// <summary>
		/// Returns the list of Personal category ids for an object.
		/// </summary>
		ObjectRelativeIDs PersonalCategories { get; } 
	}
}
