using System;

namespace AlraLios.Data
{
	/// <summary>
	/// Interface for containing the field information
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("A09AFD33-3F97-4b07-ADBA-AAA5040C56B8")]
	public interface IXMLSchemaReaderFieldInfo
	{
		/// <summary>
		/// Gets the name.
		/// </summary>
		string GetName();
		/// <summary>
		/// Gets the display name.
		/// </summary>
		string GetDisplayName();
		/// <summary>
		/// Gets the type of the data.
		/// </summary>
		int GetDataType();
		/// <summary>
		/// Gets the column mapping.
		/// </summary>
		ColumnMappingType GetColumnMapping();
		/// <summary>
		/// Gets the max length.
		/// </summary>
		int GetMaxLength();

	}
}
