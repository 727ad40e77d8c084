/*
 * Adds tree-navigation settings for the totaller to a page request: a starting child number, a
 * depth below the root, a path of group indices to the root, and maximum node counts. These
 * settings are serialized to XML as attributes and int arrays. Copying through the copy
 * constructor or Clone duplicates the arrays, so copies can be edited on their own.
 */
using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    [System.CLSCompliant(true)]
    [XmlRoot]
    public class TotallerRequestContext : ReportPageRequestContext
    {
        private int			m_iStartingChildNumber = 0 ;
        private short		m_nNumLevelsPastRoot = 0 ;
        /// <summary>
        /// Both arrays start empty rather than null, so a new context serializes empty array
        /// elements.
        /// </summary>
        private int[]		m_MaxNodeCounts = new int[0];
        private int[]		m_RootGroupPath = new int[0];


        public TotallerRequestContext()
        {
        }

        /// <summary>
        /// Only the base request state is copied. The totaller fields keep their defaults of zero
        /// and empty arrays.
        /// </summary>
        public TotallerRequestContext( ReportPageRequestContext requestContext )
            : base(requestContext)
        {
        }

        public TotallerRequestContext( TotallerRequestContext reqContext) : base( reqContext)
        {
            m_iStartingChildNumber = reqContext.m_iStartingChildNumber;
            m_nNumLevelsPastRoot = reqContext.m_nNumLevelsPastRoot;
            // Each array is cloned so the copy and the source do not share elements. A null array
            // stays null in the copy.
            m_RootGroupPath = reqContext.m_RootGroupPath == null ? null : (int[])reqContext.m_RootGroupPath.Clone();
            if(reqContext.m_MaxNodeCounts != null) 
            {
                m_MaxNodeCounts = (int[])reqContext.m_MaxNodeCounts.Clone();
            }
            else
            {
                m_MaxNodeCounts = null;
            }
        }
        
        /// <summary>
        /// Overrides the base Clone so that cloning through a ReportPageRequestContext reference
        /// still yields a TotallerRequestContext with its tree settings.
        /// </summary>
        public override object Clone()
        {
            return new TotallerRequestContext( this );
        }

        [XmlAttribute]
        public int StartingChildNumber
        {
            get { return this.m_iStartingChildNumber; }
            set { m_iStartingChildNumber = value; }
        }

        [XmlAttribute]
        public short NumLevelsPastRoot
        {
            get { return this.m_nNumLevelsPastRoot; }
            set { m_nNumLevelsPastRoot = value; }
        }

        [XmlArrayItem(typeof(int)), XmlArray]
        public int[] RootGroupPath 
        {
            get { return m_RootGroupPath; }
            set { m_RootGroupPath = value; }
        }

        [XmlArray, XmlArrayItem(typeof(int))]
        public int[] MaxNodeCounts
        {
            get
            {
                // A null array is replaced with an empty one on read, so this getter never returns
                // null. RootGroupPath has no such guard and can return null.
                if(m_MaxNodeCounts == null)
                {
                    m_MaxNodeCounts = new int[0] ;
                }
                return m_MaxNodeCounts;               
            }

            set { m_MaxNodeCounts = value; }
        }
    }
}
