/*
 * Declares read access to one recent document's integer ID, last-access time and kind string.
 */
using System;
using AlraLios.Enterprise.Internal;
using AlraLios.Enterprise.Desktop.Internal;
using AlraLios.Enterprise;


namespace AlraLios.Enterprise.Desktop
{
	public interface ISRecentDocument
	{
		int GetID();
		DateTime GetLastAccessed();
		string GetKind();
	}
}
