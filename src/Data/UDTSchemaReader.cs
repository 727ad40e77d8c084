using System;
using System.Runtime.InteropServices;

namespace AlraLios.Data
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None),
		Guid("7842F847-AC91-456e-9088-D2AEF7C80C43")]
	public class UDTSchemaReader :  IUDTSchemaReader
	{
		public UDTSchemaReader()
		{
		}

		public IUDTFieldInfo GetUDTFieldInfo( String udtField, 
											  String udtClassName, 
											  int udtSize, 
											  String assemblyName   )
		{

			// The class name is qualified with the assembly name; when it cannot be resolved fieldType is
			// null, which gives no children and the BSTR data type.
			Type fieldType = Type.GetType(String.IsNullOrEmpty(assemblyName) ? udtClassName : udtClassName + ", " + assemblyName);
			UDTFieldInfo udtFieldInfo = new UDTFieldInfo();
			udtFieldInfo.initialize(fieldType, udtField, udtSize);
			return udtFieldInfo;
		}
	}
}
