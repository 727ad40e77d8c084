/*
 * Holds one highlight request as six independent get/set properties, with no validation or
 * cross-field logic. Because the class is internal, only this assembly creates and reads it.
 * Defaults come from the field initializers, and the empty constructor leaves them untouched.
 */
namespace AlraLios.Web
{
	internal class HighlightContent
	{
		/// <summary>
		/// Stays -1 until a caller assigns SectionNumber, and any int value is accepted.
		/// </summary>
		private int m_nSectionNumber = -1;
		private string m_sName = null;
		private string m_sValue = null;
		private string m_sDataContext = null;
        /// <summary>
        /// This is the only field with a non-null default, and it stays true until a caller sets
        /// FirstOccurrenceOnly.
        /// </summary>
        private bool m_bFirstOccurrenceOnly = true;
        private string m_sHitPath = null;

		public HighlightContent()
		{
		}

		public string Name 
		{
			get {
                    return m_sName;
            }
			set {
                    m_sName = value;
            }
        }

        public string Value 
        {
            get
            {
                return m_sValue;
            }
            set 
            {
                m_sValue = value;
            }
        }

		public string DataContext
		{
			get 
            {
				return m_sDataContext;
			}
			set 
            {
				m_sDataContext = value;
			}
		}

        public int SectionNumber 
        {
            get
            {
                return m_nSectionNumber;
            }
            set
            {
                m_nSectionNumber = value;
            }
        }

        public string HitPath
        {
            get
            {
                return m_sHitPath;
            }
            set
            {
                m_sHitPath = value;
            }
        }

        public bool FirstOccurrenceOnly
        {
            get
            {
                return m_bFirstOccurrenceOnly;
            }
            set
            {
                m_bFirstOccurrenceOnly = value;
            }
        }
    }
}
