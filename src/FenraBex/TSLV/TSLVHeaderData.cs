using System;

namespace AlraLios.FenraBex.TSLV
{
	/// <summary>
	/// TSLVHeaderData: represents the header in the TSLV structure
	/// describing the Type, the Schema, the length of the Value field, and the header 
	/// length (everything except the value). 
	/// </summary>
	public class TSLVHeaderData
	{
		/// <summary>
		/// The value length counts only the value bytes; headerLength counts everything before
		/// them.
		/// </summary>
		public short recordType;
		public short schema;
		public int byteValueLength;
		public int headerLength;

		public TSLVHeaderData(short rt, short s, int bl, int hl)
		{
			recordType = rt;
			schema = s;
			byteValueLength = bl;
			headerLength = hl;
		}
	}
}
