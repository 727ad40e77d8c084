/*
 * Declares the contract for a localizer: the UI culture and formatting culture in effect, and
 * lookup of localized text by string identifier.
 */
using System.Globalization;

using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// EditorBrowsable Never hides the interface and its members from IntelliSense.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public interface ILocalizer
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		CultureInfo EffectiveUICulture { get; }

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		CultureInfo EffectiveCulture { get; }

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		string GetLocalizedString(string id);
	}
}
