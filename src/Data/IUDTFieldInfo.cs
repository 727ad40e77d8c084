using System;

namespace AlraLios.Data
{
	/// <summary>
	/// Interface to hold the information for a UDT field
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("CDCAAAAF-A153-4804-B55F-A04F853148BD")]
	public interface IUDTFieldInfo
	{
		/// <summary>
		/// Initializes the UDT Field information.
		/// </summary>
		/// <param name="_fieldType">Type of the field.</param>
		/// <param name="_fieldName">Name of the field.</param>
		/// <param name="_fieldSize">Size of the field.</param>
		void initialize(Type _fieldType, string _fieldName, int _fieldSize);
		/// <summary>
		/// Gets the number of child fields.
		/// </summary>
		int GetNumOfChildFields();
		/// <summary>
		/// Gets the child field.
		/// </summary>
		/// <param name="index">The index.</param>
		IUDTFieldInfo GetChildField(int index);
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
		/// Gets the max length.
		/// </summary>
		int GetMaxLength();

	}
}
