/*
 * Reads one section name, stored as a null-terminated Unicode string, from the reader into
 * SectionName; load returns true on a failed read, and the name can also be set directly.
 */
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/*
	-------------------------------------------------------------------
	| <NULL-terminated Unicode string>	(Section name)				|
	*/

	internal class EPFSectionObject
	{
		private string m_SectionName = null;

		internal EPFSectionObject()
		{
		}


		internal string SectionName
		{
			get
			{
				return m_SectionName;
			}
			set
			{
                m_SectionName = value;
			}
		}


		internal virtual bool load(TSLVReader tslvReader)
		{
			bool bError = false;
			m_SectionName = tslvReader.ReadString(ref bError);
			return bError;
		}
	}
}
