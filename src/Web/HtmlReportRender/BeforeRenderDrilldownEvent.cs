/*
 * Event arguments that hold one drilldown string in a settable Value, which starts as null and
 * which derived classes may override because it is virtual.
 */
using System;

using AlraLios.Shared;

using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
  public class BeforeRenderDrilldownEvent : System.EventArgs
    {
        private string m_strDrilldownValue = null;

        public BeforeRenderDrilldownEvent()
            : base()
        {
        }

        public virtual string Value
        {
            get
            {
                return m_strDrilldownValue;
            }
            set
            {
                m_strDrilldownValue = value;
            }
        }
    }
}
