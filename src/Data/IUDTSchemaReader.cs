using System;

namespace AlraLios.Data
{
	/// <summary>
	/// Interface represents a UDT Schema Reader that can read in schema information about a 
	/// UDT (User defined type) in .NET.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("5C708CDD-C032-46a9-B1FD-921A9F89DEC7")]
	public interface IUDTSchemaReader
	{
		/// <summary>
		/// Gets the UDT field information.
		/// </summary>
		/// <param name="udtField">The UDT field.</param>
		/// <param name="udtClassName">Name of the UDT class.</param>
		/// <param name="udtSize">Size of the UDT.</param>
		/// <param name="assemblyName">Name of the assembly.</param>
		IUDTFieldInfo GetUDTFieldInfo(string udtField, string udtClassName, int udtSize, string assemblyName); 
	}
}
