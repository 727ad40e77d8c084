/*
 * Turns a CLR or System.Data.SqlTypes type into an OleDbType code by testing it against a chain of
 * exact type comparisons, where the first matching branch sets the result.
 * UDTFieldInfo.GetDataType casts this result to int for field types in the System and
 * System.Data.SqlTypes namespaces, and returns the UDT code for all other types.
 */
using System;
using System.Data.OleDb;

namespace AlraLios.Data
{
	#region AdoPlus2OleDbTypeConvertor Bridge
	internal class AdoPlus2OleDbTypeConvertor
	{
		/// <summary>
		/// Each match uses type equality, so a derived type, an enum or a nullable type such as
		/// int? matches no branch and gets BSTR.
		/// </summary>
		static public System.Data.OleDb.OleDbType GetOleDbType (Type adoPlusType)
		{
			// BSTR is the fallback for null and for any type not listed below.
			System.Data.OleDb.OleDbType dbType = System.Data.OleDb.OleDbType.BSTR;
			if (adoPlusType != null)
			{
				// Array types other than byte[] and SqlBytes also keep BSTR; SqlByte is checked
				// here too, yet as a non-array it reaches the later UnsignedTinyInt branch.
				if (adoPlusType.IsArray || (adoPlusType == typeof(System.Data.SqlTypes.SqlBytes)))
				{
					if (adoPlusType == typeof(byte)  || (adoPlusType == typeof(byte[])) ||
						(adoPlusType == typeof(System.Data.SqlTypes.SqlByte))  || (adoPlusType == typeof(System.Data.SqlTypes.SqlBytes)))
					{
						// Only byte[] and SqlBytes can pass both tests, so they get VarBinary; an
						// int[] keeps BSTR.
						dbType = System.Data.OleDb.OleDbType.VarBinary;
					}
				}
				else if(adoPlusType == typeof(Boolean) || (adoPlusType == typeof(System.Data.SqlTypes.SqlBoolean)))
				{
					dbType = System.Data.OleDb.OleDbType.Boolean;
				}
				else if(adoPlusType == typeof(DateTime) || (adoPlusType == typeof(System.Data.SqlTypes.SqlDateTime)))
				{
					// Both DateTime and SqlDateTime take DBTimeStamp, which carries date and time
					// together.
					dbType = System.Data.OleDb.OleDbType.DBTimeStamp;
				}
				else if(adoPlusType == typeof(TimeSpan))
				{
					// TimeSpan has no SqlTypes counterpart here, so SqlTypes time values are not
					// listed.
					dbType = System.Data.OleDb.OleDbType.DBTime;
				}
				else if (adoPlusType == typeof(float) || (adoPlusType == typeof(System.Data.SqlTypes.SqlSingle)))
				{
					dbType = System.Data.OleDb.OleDbType.Single;
				}
				else if (adoPlusType == typeof(double) || (adoPlusType == typeof(System.Data.SqlTypes.SqlDouble)))
				{
					dbType = System.Data.OleDb.OleDbType.Double;
				}
				else if (adoPlusType == typeof(decimal) || (adoPlusType == typeof(System.Data.SqlTypes.SqlDecimal)))
				{
					dbType = System.Data.OleDb.OleDbType.Decimal;
				}
				else if (adoPlusType == typeof(byte) || (adoPlusType == typeof(System.Data.SqlTypes.SqlByte)))	
				{
					dbType = System.Data.OleDb.OleDbType.UnsignedTinyInt;	
				}
				else if (adoPlusType == typeof(sbyte))	
				{
					dbType = System.Data.OleDb.OleDbType.TinyInt;	
				}
				else if (adoPlusType == typeof(ushort))
				{
					dbType = System.Data.OleDb.OleDbType.UnsignedSmallInt;
				}
				else if (adoPlusType == typeof(short) || (adoPlusType == typeof(System.Data.SqlTypes.SqlInt16)))
				{
					dbType = System.Data.OleDb.OleDbType.SmallInt;
				}
				else if (adoPlusType == typeof(uint) || (adoPlusType == typeof(UIntPtr)))	
				{
					// UIntPtr is grouped with uint, and on the next branch IntPtr is grouped with
					// int.
					dbType = System.Data.OleDb.OleDbType.UnsignedInt;	
				}
				else if (adoPlusType == typeof(int) || (adoPlusType == typeof(IntPtr)) || (adoPlusType == typeof(System.Data.SqlTypes.SqlInt32)))	
				{
					dbType = System.Data.OleDb.OleDbType.Integer;	
				}
				else if (adoPlusType == typeof(long) || (adoPlusType == typeof(System.Data.SqlTypes.SqlInt64)))	
				{
					dbType = System.Data.OleDb.OleDbType.BigInt;	
				}
				else if (adoPlusType == typeof(ulong))	
				{
					dbType = System.Data.OleDb.OleDbType.UnsignedBigInt;	
				}
				else if (adoPlusType == typeof(System.Data.SqlTypes.SqlMoney))	
				{
					// Plain decimal never gets here because it already matched Decimal, so only
					// SqlMoney becomes Currency.
					dbType = System.Data.OleDb.OleDbType.Currency;	
				}
				else if (adoPlusType == typeof(System.Data.SqlTypes.SqlBinary))	
				{
					// SqlBinary gets fixed-length Binary, while SqlBytes got VarBinary in the
					// array branch.
					dbType = System.Data.OleDb.OleDbType.Binary;	
				}

			}
			return dbType;
		}
	}
	#endregion
}
