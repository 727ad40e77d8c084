/*
 * Records section options as a list of key and flag pairs filled from a bit vector, and answers
 * whether a given option is set.
 */
using System;
using AlraLios.Shared;
using System.Collections;


namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class SectionOptionsInstance
    {
        private String m_StyleSheetName = null;
        private ArrayList m_PropertyMap = new ArrayList();

        public SectionOptionsInstance()
        {
        }

        public String StyleSheetName
        {
            get{return m_StyleSheetName;}
            set{m_StyleSheetName = value;}
        }
        /// <summary>
        /// Each assignment appends four entries, tested against bits 0x1, 0x80, 0x100 and 0x400.
        /// For 0x81 that gives CanGrow true, SuppressBlank true, HasAlterData false and
        /// KeepTogether false. tmp is a struct that is boxed as it is added, so reusing it leaves
        /// earlier entries unchanged.
        /// </summary>
        internal uint DefaultVector
        {
            set
            {
                uint v = value;
                PropertyMapItem tmp;
                tmp.Key = (int)SectionOptionsProperty.SectionOption_CanGrow;
                tmp.KeyValue = !((v & 0x00000001) == 0);
                m_PropertyMap.Add(tmp);

                tmp.Key = (int)SectionOptionsProperty.SectionOption_SuppressBlank;
                tmp.KeyValue = !((v & 0x00000080) == 0);
                m_PropertyMap.Add(tmp);

                tmp.Key = (int)SectionOptionsProperty.SectionOption_HasAlterData;
                tmp.KeyValue = !((v & 0x00000100) == 0);
                m_PropertyMap.Add(tmp);

                tmp.Key = (int)SectionOptionsProperty.SectionOption_KeepTogether;
                tmp.KeyValue = !((v & 0x00000400) == 0);
                m_PropertyMap.Add(tmp);
            }
        }

        /// <summary>
        /// Returns the flag of the first entry with a matching key, or false when none has it; a
        /// later DefaultVector assignment appends entries this search never reaches.
        /// </summary>
        public bool IsOverridden(SectionOptionsProperty property)
        {
            for (int i=0; i < m_PropertyMap.Count; ++i)
            {
                PropertyMapItem item = (PropertyMapItem)m_PropertyMap[i];
                if (item.Key == (int)property)
                {
                    return item.KeyValue;
                }
            }
            return false;
        }
  }
}
