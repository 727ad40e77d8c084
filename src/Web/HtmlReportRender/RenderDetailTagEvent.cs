/*
 * Event arguments derived from RenderEventArgsBase that carry one settable CanSupportAdornment
 * switch, which is true unless the three-argument constructor or the setter changes it; a writer,
 * when given, goes to the base class.
 */
using AlraLios.Shared;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
  public class RenderDetailTagEvent : RenderEventArgsBase
    {
        private bool m_bCanSupportAdornment = true;

        public RenderDetailTagEvent()
            : base()
        {
        }

        public RenderDetailTagEvent(CrystalHtmlTextWriter writer)
            : base(writer)
        {
        }

        public RenderDetailTagEvent(CrystalHtmlTextWriter writer, bool bCanSupportAdornment) : base(writer)
        {
            m_bCanSupportAdornment = bCanSupportAdornment;
        }

        public bool CanSupportAdornment
        {
            get
            {
                return m_bCanSupportAdornment;
            }
            set
            {
                m_bCanSupportAdornment = value;
            }
        }
    }
}
