/*
 * Describes one error: interface GUID, source, message, an ErrorStrings collection, and
 * Object-typed supplementary info tagged by a CeSupplErrDiscr discriminant.
 */
using System;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// ISExtendedErrorInfo
	/// </summary>
	public interface ISExtendedErrorInfo
	{
		string InterfaceGUID { get; }
		
		string Source { get; }
		
		AlraLios.Enterprise.ErrorStrings ErrorStringsEnum { get; }
		
		string MsgString { get; }
		
		AlraLios.Enterprise.CeSupplErrDiscr Discriminant { get; }

		Object SupplErrInfo { get; }
	}
}
