using System;

namespace AlraLios.Data
{
	/// <summary>
	/// Interface for containing information about a table found in an XML schema
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("43EF16FD-B659-49aa-948B-25BAA57B66B0")]
	public interface IXMLSchemaReaderTableInfo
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
		/// Gets the full name.
		/// </summary>
		string GetFullName();
		/// <summary>
		/// Gets the XML name space.
		/// </summary>
		string GetXMLNameSpace();
		/// <summary>
		/// Gets the parent table.
		/// </summary>
		IXMLSchemaReaderTableInfo GetParentTable();
		/// <summary>
		/// Gets the number of children.
		/// </summary>
		int GetNumOfChildren();

		/// <summary>
		/// Gets the child table.
		/// </summary>
		/// <param name="index">The index.</param>
		IXMLSchemaReaderTableInfo GetChildTable(int index);
		/// <summary>
		/// Gets the number of fields.
		/// </summary>
		int GetNumOfFields();
		/// <summary>
		/// Gets the field.
		/// </summary>
		/// <param name="index">The index.</param>
		IXMLSchemaReaderFieldInfo GetField(int index);
	}
}
