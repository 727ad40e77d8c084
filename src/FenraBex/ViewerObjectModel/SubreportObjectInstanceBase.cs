/*
 * Common base of subreport instances that holds a font colour and tab text. It reports the
 * subreport name, preferring the attached report object.
 */
using AlraLios.Shared;  
namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class SubreportObjectInstanceBase : ReportObjectInstance
    {
        public SubreportObjectInstanceBase()
        {
            m_Kind = ReportObjectInstanceKind.SubreportObjectInstance;
        }

        public FontColor FontColor
        {
            get { return m_FontColor; }
            set { m_FontColor = value; }
        }

        public string TabText
        {
            get { return m_TabText; }
            set { m_TabText = value; }
        }

        public string SubreportName
        {
            get
            {
                // With a report object attached, the name comes from it, and the cast throws
                // unless it is a SubReportObject; the local field is returned only when none is
                // attached.
                if (m_ReportObject != null)
                {
                    return ((SubReportObject)m_ReportObject).ReportName;
                }

                return m_SubreportName;
            }
        }
       
        FontColor m_FontColor = null;
        string m_TabText = null;
        string m_SubreportName = null;
    }
}
