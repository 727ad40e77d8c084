using System;

namespace AlraLios.Data
{
	/// <summary>
	/// Interface for reading the schema of an XML file
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("CCB61C1F-69D1-4f3d-AAD9-3DC0CD09B053")]
	public interface IXMLSchemaReader
	{
		/// <summary>
		/// Initializes the schema reader by having it read the schema from the 
		/// given XML.
		/// </summary>
		/// <param name="xsd">The XSD.</param>
		void Initialize(string xsd);

		/// <summary>
		/// Gets the number of tables found in the schema.
		/// </summary>
		int GetNumOfTables();
		/// <summary>
		/// Gets a table
		/// </summary>
		/// <param name="index">The index.</param>
		IXMLSchemaReaderTableInfo GetTable(int index);
		/// <summary>
		/// Gets the number of fields.
		/// </summary>
		/// <param name="table">The table.</param>
		int GetNumOfFields(IXMLSchemaReaderTableInfo table);
		/// <summary>
		/// Gets the field.
		/// </summary>
		/// <param name="table">The table.</param>
		/// <param name="index">The index.</param>
		IXMLSchemaReaderFieldInfo GetField(IXMLSchemaReaderTableInfo table, int index);
	}
}
