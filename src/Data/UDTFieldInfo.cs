/*
 * Describes one field of a user-defined type and, through reflection, its nested fields, so
 * callers can walk a UDT as a tree. initialize must run first: it stores the type, name and size,
 * and for types outside System and System.Data.SqlTypes keeps the public properties other than
 * IsNull and Null as children. GetChildField builds a fresh UDTFieldInfo for one property on each
 * call with size -1, so the walk goes down one level at a time. Data type and maximum length come
 * from the stored type: non-system types report the UDT code, others go through
 * AdoPlus2OleDbTypeConvertor.
 */
using System;
using System.Runtime.InteropServices;


namespace AlraLios.Data
{
	[ComVisible(false)]
	public class UDTFieldInfo : IUDTFieldInfo
	{
		private const int OleDbTypeUdt = 132;

		private Type						fieldType		  ;
		private String						fieldName		  ;
		/// <summary>
		/// Stays 0 unless initialize finds more than two properties, so null types, system types
		/// and small UDTs report no children.
		/// </summary>
		private int						    nProperties   = 0 ;
		private  System.Reflection.PropertyInfo[]  fieldProperties = null;
        /// <summary>
        /// -1 stands for an unknown size; every child field created by GetChildField gets this
        /// value.
        /// </summary>
        private int fieldSize = -1;

		public UDTFieldInfo()
		{
		}

		public void initialize(Type _fieldType, String _fieldName, int _fieldSize)
		{
			fieldType = _fieldType;
			fieldName = _fieldName;
            fieldSize = _fieldSize;
            // A null type or a built-in type skips reflection and keeps nProperties at 0.
            if (fieldType != null && fieldType.Namespace != "System" && fieldType.Namespace != "System.Data.SqlTypes")
            {
                System.Reflection.PropertyInfo[] sTmpProperties = fieldType.GetProperties();
                int nLen = sTmpProperties.GetLength(0);
                // With two or fewer properties no children are listed; for 5 properties
                // including IsNull and Null, nProperties is 3.
                if (nLen > 2)
                {
                    // "IsNull" and "Null" properties are skipped, so the count is known after the loop.
                    fieldProperties = new System.Reflection.PropertyInfo[nLen];
                    int i = 0;
                    foreach (System.Reflection.PropertyInfo pi in sTmpProperties)
                    {
                        // Every property other than IsNull and Null is kept as a child.
                        if (pi.Name.CompareTo("IsNull") != 0 && pi.Name.CompareTo("Null") != 0)
                        {
                            // Kept properties are packed at the front; slots past nProperties stay
                            // null because the array is sized for all properties.
                            fieldProperties[i] = pi;
                            i++;
                        }
                    }
                    nProperties = i;
                }
            }

		}

		public int GetNumOfChildFields()
		{
			return nProperties;
		}
		public IUDTFieldInfo GetChildField(int index)
		{
			// The nProperties check is the binding one: with 5 properties including IsNull and
			// Null, Length is 5 but only indexes 0 to 2 are filled.
			if ( index < 0 || fieldProperties == null || (index >= fieldProperties.Length) || (index >= nProperties))
			{
				return null;
			}

			System.Reflection.PropertyInfo tmpProperty = fieldProperties[index];
			Type tmp = tmpProperty.PropertyType;
			UDTFieldInfo udtFieldInfo = new UDTFieldInfo();
			udtFieldInfo.initialize(tmp, tmpProperty.Name, -1);
			return udtFieldInfo;
		}

		public String GetName() 
		{
			return fieldName;
		}

		public String GetDisplayName() 
		{
			return fieldName;
		}

		public int GetDataType() 
		{
            // Same namespace test as initialize, so any non-system type reports the UDT code
            // whether or not it has children.
            if (fieldType != null && fieldType.Namespace != "System" && fieldType.Namespace != "System.Data.SqlTypes")
            {
                return OleDbTypeUdt;
            }
            return (int)AdoPlus2OleDbTypeConvertor.GetOleDbType(fieldType);
		}

        public int GetMaxLength()
        {
            // String-like types report 8000 whatever size was passed: a String field given 50
            // returns 8000, while an Int32 field given 4 returns 4.
            if (isStringType(fieldType))
            {
                return 8000;
            }
            return fieldSize;
        }
        protected bool isStringType(Type adoPlusType)
        {
            // Object, Char and Guid count as string-like here alongside String, SqlString,
            // SqlChars and SqlGuid.
            if ((adoPlusType == typeof(System.String)) || (adoPlusType == typeof(Guid)) ||
                (adoPlusType == typeof(System.Object)) || (adoPlusType == typeof(System.Char)) ||
                (adoPlusType == typeof(System.Data.SqlTypes.SqlString)) || (adoPlusType == typeof(System.Data.SqlTypes.SqlGuid)) ||
                (adoPlusType == typeof(System.Data.SqlTypes.SqlChars))
            )
            {
                return true;
            }
            return false;
        }
	}
}
