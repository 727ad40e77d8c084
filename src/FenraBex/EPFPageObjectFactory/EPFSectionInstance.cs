/*
 * Reads one section record from a TSLV reader into private fields, then copies them onto a viewer
 * SectionInstance. load reads the fixed fields first: offset, size, colour, and a flags byte that
 * carries both the kind and the underlay bit. It then reads optional trailing fields, each only if
 * the current record still has unread bytes, and resolves their indexes against the factory's
 * current report and option tables. getSectionProperties should run after load, or it passes on
 * the constructor defaults.
 */
using System;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	internal class EPFSectionInstance
	{
        // Internal enum for section kind values used in EPF file
        private enum InternalSectionKind
        {
            /// <summary>
            /// Each kind is a single bit in the low seven bits of the flags byte; zero and combined
            /// bits fall through to Detail in ConvertSectionKind.
            /// </summary>
            Undefined = 0x00,
            GroupHeader = 0x01,
            GroupFooter = 0x02,
            ReportHeader = 0x04,
            ReportFooter = 0x08,
            PageHeader = 0x10,
            PageFooter = 0x20,
            Detail = 0x40
        }
        
		private Color m_BackColor = new Color();
		private AreaSectionKind m_Kind;
        /// <summary>
        /// Stays null unless a group header or footer carries an in-range totaller index, or the
        /// trailing flag options supply one.
        /// </summary>
        private TotallerNodeID m_TotallerNodeID = null;
        private bool m_isUnderlay = false;
        private TwipPoint m_OffsetInPage;
        private TwipSize m_Size;
        private String m_SectionName = null;
        private SectionOptionsInstance m_OptionsInstance = null;

        EPFReportObjectInstances m_ReportObjects = new EPFReportObjectInstances();

		internal EPFSectionInstance()
		{
            m_OffsetInPage.X = 0;
            m_OffsetInPage.Y = 0;
            m_Size.Width = 0;
            m_Size.Height = 0;
		}

		// Methods

        private AreaSectionKind ConvertSectionKind(InternalSectionKind sectionKind)
        {
            // Only exact single-bit values map to their own kind; Undefined (0) and combinations
            // such as 0x03 return Detail, so an unknown kind is never rejected.
            switch (sectionKind)
            {
                case InternalSectionKind.GroupHeader:
                    return AreaSectionKind.GroupHeader;
                case InternalSectionKind.GroupFooter:
                    return AreaSectionKind.GroupFooter;
                case InternalSectionKind.ReportHeader:
                    return AreaSectionKind.ReportHeader;
                case InternalSectionKind.ReportFooter:
                    return AreaSectionKind.ReportFooter;
                case InternalSectionKind.PageHeader:
                    return AreaSectionKind.PageHeader;
                case InternalSectionKind.PageFooter:
                    return AreaSectionKind.PageFooter;
                case InternalSectionKind.Detail:
                    return AreaSectionKind.Detail;
                default:
                    return AreaSectionKind.Detail;
            }
        }

        internal EPFReportObjectInstances ReportObjectInstances
        {
            get
            {
                return m_ReportObjects;
            }
        }

        /// <summary>
        /// Copies every field that load fills onto the viewer section, so it carries real data only
        /// after a successful load.
        /// </summary>
        internal void getSectionProperties(SectionInstance section)
        {
            section.BackColor = m_BackColor;
            section.OffsetInPage = m_OffsetInPage;
            section.Size = m_Size;
            section.Kind = m_Kind;
            section.TotallerNodeID = m_TotallerNodeID;
            section.IsUnderlaySection = m_isUnderlay;
            section.SectionName = m_SectionName;
            section.OptionsInstance = m_OptionsInstance;
        }

        /// <summary>
        /// Returns true on the first failed read and stops there, leaving later fields at their
        /// defaults; the reads must follow the record layout, since each one advances the reader.
        /// </summary>
        internal bool load(TSLVReader tslvReader, PageObjectFactory factory)
        {
            bool bError = false;
            
            /* Offset in page */
            m_OffsetInPage = tslvReader.ReadTwipPoint(ref bError);
            if (bError)
                return bError;
            
            /* Size of section */
            m_Size = tslvReader.ReadTwipSize(ref bError);
            if (bError)
                return bError;
            
            /* Back ground Color */
            uint rgbColor = tslvReader.ReadUInt32(ref bError);
            if (bError)
                return bError;
            // All bits set means a transparent background; otherwise the low byte is red, the next
            // is green, the third is blue and the top byte is dropped. For example, 0x00FF8000
            // gives red 0x00, green 0x80 and blue 0xFF.
            if (rgbColor == 0xFFFFFFFF)
                m_BackColor = Color.Transparent;
            else
            {
                byte red, green, blue;
                red = (byte)(rgbColor & 0xFF);
                rgbColor = rgbColor >> 8;
                green = (byte)(rgbColor & 0xFF);
                rgbColor = rgbColor >> 8;
                blue = (byte)(rgbColor & 0xFF);
                m_BackColor = Color.FromArgb(red, green, blue);
            }

            /* Flags + Kind */
            byte flags = tslvReader.ReadByte(ref bError);
            if (bError)
                return bError;
            // The low seven bits give the kind and the top bit the underlay flag; for example,
            // 0x81 yields GroupHeader with underlay set.
            m_Kind = ConvertSectionKind((InternalSectionKind)(flags & 0x7F));
            m_isUnderlay = (flags & 0x80) != 0;

            /* Totaler Section ID */
            if (m_Kind == AreaSectionKind.GroupFooter  ||  m_Kind == AreaSectionKind.GroupHeader)
            {
                short totalerIndex =
                    tslvReader.Read8_16(ref bError);
                if (bError)
                    return bError;
                // An index outside 0..count-1 leaves the totaller ID unset instead of throwing.
                short count = (short)((factory.getCurReport()).TotallerNodeIDs.Count);
                if (totalerIndex >= 0  &&   totalerIndex < count)
                    m_TotallerNodeID =
                        (factory.getCurReport()).TotallerNodeIDs[totalerIndex];
            }

            /* Section Name, if present */
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                // The section name comes indirectly, through an index into the current report's
                // section-object table; when that lookup yields null, the name stays null.
                short sectionObjectIndex = tslvReader.Read8_16(ref bError);
                if (bError)
                    return bError;
                EPFSectionObject epfSectionObject =
                    (factory.getCurReport()).getNthSectionObject(sectionObjectIndex);                    
                if (epfSectionObject != null)
                    m_SectionName = epfSectionObject.SectionName;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                // Optional index into the factory's section-options table; the trailing fields are
                // positional, so each one is read only if the ones before it were present.
                short optionsInstanceIndex = tslvReader.Read8_16(ref bError);
                if (bError)
                    return bError;
				m_OptionsInstance = factory.getNthSectionOptionsInstance(optionsInstanceIndex);
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                /* Presentation Child Count -- this is no longer used */
                short childCount =
                    tslvReader.Read8_16(ref bError);
                if (bError)
                    return bError;                
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                // Last optional byte: bits 0x01 and 0x02 each introduce another totaller index,
                // read in that order, so when both are set the second index replaces the first.
                byte flagOptions = tslvReader.ReadByte(ref bError);
                if (bError)
                    return bError;

                if ((flagOptions & 0x01) == 0x01)
                {
                    short totalerIndex =
                        tslvReader.Read8_16(ref bError);
                    if (bError)
                        return bError;
                    m_TotallerNodeID =
                        (factory.getCurReport()).TotallerNodeIDs[totalerIndex];
                }
                /* this code keeps the subtotaler on the section */
                if ((flagOptions & 0x02) == ((byte)0x02))
                {
                    short totalerIndex =
                        tslvReader.Read8_16(ref bError);
                    if (bError)
                        return bError;
                    m_TotallerNodeID =
                        (factory.getCurReport()).TotallerNodeIDs[totalerIndex];
                }
            }

            return bError;
        }
	}
}
