/*
 * Event arguments derived from RenderEventArgsBase that carry six independent, settable switches
 * about which attributes an object tag should get. Each switch is a plain field with no
 * validation, and nothing in the class reads the switches or ties one to another, so their effect
 * lies wholly in the code that inspects them.
 */
using AlraLios.Shared;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
  public class BeforeRenderObjectTagEvent : RenderEventArgsBase
    {
        /// <summary>
        /// This is the only switch that starts false; the other five start true.
        /// </summary>
        private bool m_bNeedIdAttribute = false;
        private bool m_bNeedStyleAttribute = true;
        private bool m_bAlwaysNeedAlignAttribute = true;
        private bool m_bNeedAlignAttributeWhenNoBorders = true;
        private bool m_bNeedEventAttribute = true;
        private bool m_bPosSizeAttribute = true;

        public BeforeRenderObjectTagEvent()
            : base()
        {
        }

        /// <summary>
        /// Hands the writer to RenderEventArgsBase; the parameterless constructor above leaves the
        /// writer to the base class default.
        /// </summary>
        public BeforeRenderObjectTagEvent(CrystalHtmlTextWriter writer)
            : base(writer)
        {
        }

        public bool NeedIdAttribute
        {
            get
            {
                return m_bNeedIdAttribute;
            }
            set
            {
                m_bNeedIdAttribute = value;
            }
        }

         public bool NeedPosSizeAttribute
        {
            get
            {
                return m_bPosSizeAttribute;
            }
            set
            {
                m_bPosSizeAttribute = value;
            }
        }

        public bool NeedStyleAttribute
        {
            get
            {
                return m_bNeedStyleAttribute;
            }
            set
            {
                m_bNeedStyleAttribute = value;
            }
        }

        /// <summary>
        /// The two align switches are stored separately, and either may be true while the other is
        /// false; no rule here makes one override the other.
        /// </summary>
        public bool AlwaysNeedAlignAttribute
        {
            get
            {
                return m_bAlwaysNeedAlignAttribute;
            }
            set
            {
                m_bAlwaysNeedAlignAttribute = value;
            }
        }

        public bool NeedAlignAttributeWhenNoBorders
        {
            get
            {
                return m_bNeedAlignAttributeWhenNoBorders;
            }
            set
            {
                m_bNeedAlignAttributeWhenNoBorders = value;
            }
        }

        public bool NeedEventAttribute
        {
            get
            {
                return m_bNeedEventAttribute;
            }
            set
            {
                m_bNeedEventAttribute = value;
            }
        }

    }
}
