/*
 * Reads one name, stored as a null-terminated Unicode string, from the reader into Name; load
 * returns true if the read failed, and Name can also be assigned directly.
 */
using System;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/*
	---------------------------------------------------
	|	<Null-terminated Unicode string>				|
	*/
	internal class EPFStyleSheetName
	{
		private String m_Name = null;

		/* Methods */
		internal EPFStyleSheetName()
		{
		}

		/* Properties*/
		internal String Name
		{
			get
			{
				return m_Name;
			}
			set
			{
                m_Name = value;
			}
		}

		internal virtual bool load(TSLVReader tslvReader)
		{
			bool bError = false;
			m_Name = tslvReader.ReadString(ref bError);
			return bError;
		}
	}
}
