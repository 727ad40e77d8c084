/*
 * Holds page-level data read from a TSLV page record, together with line and box instances that
 * callers attach through addLineInstance and addBoxInstance. load reads the fixed fields first,
 * then the optional trailing fields, each guarded by a check for remaining bytes in the record.
 * When the report-definition size, margins and orientation are absent, load derives them from the
 * page. getPageObjectProperties copies everything into a viewer PageObject and converts each
 * stored line and box to its viewer form.
 */
using System;
using System.Collections;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Summary description for EPFPageObject.
    /// </summary>
    internal class EPFPageObject
    {
        TwipSize m_Size;
        PageMargins m_Margins;
        TwipSize m_PhysSize;
        TwipSize m_RptDefPageSize;
        PageMargins m_RptDefPageMargins;
        EPFSectionInstances m_Sections = new EPFSectionInstances();
        /// <summary>
        /// These hold EPFLineObjectInstance and EPFBoxObjectInstance items, which
        /// getPageObjectProperties casts back to those types.
        /// </summary>
        ArrayList m_LineObjectInstanes = new ArrayList();
        ArrayList m_BoxObjectInstanes = new ArrayList();
        bool m_ForSubreport = false;
        bool m_LastPage = false;
        bool m_LastPageKnown = false;
        /// <summary>
        /// Stays true unless load reads the flag byte that clears it.
        /// </summary>
        bool m_MissingTotalPageCount = true;
        bool m_ContainPlaceHolders = false;
        int m_PageNumber = 0;
        int m_LastPageNumber = 0;
        PaperOrientation m_PageOrientation = PaperOrientation.DefaultPaperOrientation;

        internal EPFPageObject()
        {
        }
        
        internal EPFSectionInstances SectionInstances
        {
            get { return m_Sections; }
        }

        internal bool IsForSubreport
        {
            get { return m_ForSubreport; }
            set { m_ForSubreport = value; }
        }

        internal void addLineInstance(EPFLineObjectInstance lineInstance)
        {
            m_LineObjectInstanes.Add(lineInstance);
        }

        internal void addBoxInstance(EPFBoxObjectInstance boxInstance)
        {
            m_BoxObjectInstanes.Add(boxInstance);
        }

        /// <summary>
        /// Lines are added to the page before boxes, each in the order they were attached. A
        /// conversion that returns null is skipped.
        /// </summary>
        internal void getPageObjectProperties(PageObject page)
        {
            page.ForSubreport = m_ForSubreport;
            page.Size = m_Size;
            page.Margins = m_Margins;
            page.PhysSize = m_PhysSize;
            page.LastPage = m_LastPage;
            page.LastPageKnown = m_LastPageKnown;
            page.MissingTotalPageCount = m_MissingTotalPageCount; 
            page.ContainPlaceHolders = m_ContainPlaceHolders; 
            page.PageNumber = m_PageNumber;
            page.LastPageNumber = m_LastPageNumber;
            page.RptDefPageMargins = m_RptDefPageMargins;
            page.RptDefPageSize = m_RptDefPageSize;
            page.PageOrientation = m_PageOrientation;

            LineObjectInstance lineInst = null;
            EPFLineObjectInstance epfLine;
            for (int i = 0; i < m_LineObjectInstanes.Count; i++)
            {
                epfLine = (EPFLineObjectInstance)m_LineObjectInstanes[i];
                lineInst = epfLine.getLineInstance();
                if (lineInst != null)
                    page.addLineObjectInstance(lineInst);
            }

            BoxObjectInstance boxInst = null;
            for (int i = 0; i < m_BoxObjectInstanes.Count; i++)
            {
                EPFBoxObjectInstance epfBox = (EPFBoxObjectInstance)m_BoxObjectInstanes[i];
                boxInst = epfBox.getBoxInstance();
                if (boxInst != null)
                    page.addBoxObjectInstance(boxInst);
            }
             
        }

        /// <summary>
        /// Returns true on failure, leaving the remaining fields with their prior values. The fixed
        /// part must always be present. Each optional part is read only if the record still has
        /// bytes left, so an optional part can only appear when all the parts before it are also
        /// present.
        /// </summary>
        internal bool load(TSLVReader tslvReader)
        {
            bool err = false;
            m_Size = tslvReader.ReadTwipSize(ref err);
            if (err)
                return err;
            m_Margins.leftMargin = tslvReader.ReadTwip(ref err);
            if (err)
                return err;
            m_Margins.topMargin = tslvReader.ReadTwip(ref err);
            if (err)
                return err;
            m_Margins.rightMargin = tslvReader.ReadTwip(ref err);
            if (err)
                return err;
            m_Margins.bottomMargin = tslvReader.ReadTwip(ref err);
            if (err)
                return err;
            m_PageNumber = tslvReader.Read16_32(ref err);
            if (err)
                return err;
            m_LastPageNumber = tslvReader.Read16_32(ref err);
            if (err)
                return err;
            Byte flag = tslvReader.ReadByte(ref err);
            if (err)
                return err;
            // Bit 0 marks the last page, bit 1 whether the last page is known, bit 2 a missing
            // total page count, and bit 3 that the page contains placeholders.
            m_LastPage = ((flag & 0x01) != 0);
            m_LastPageKnown = ((flag & 0x02) != 0);
            m_MissingTotalPageCount = ((flag & 0x04) != 0);
            m_ContainPlaceHolders = ((flag & 0x08) != 0);
            
            // Read and discarded so that the next read starts at the right position.
            tslvReader.Read8_16(ref err); //reserved
            if (err)
                return err;
//
//            This is how we are doing versioned loading.  The optional stuff we want to
//            add on to the data stream is added to the end of the page object (or reportObject)
//            so that the loading of options are optional.
//
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                m_PhysSize = tslvReader.ReadTwipSize(ref err);
                if (err)
                    return err;
            }
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                // Consumed only to advance the reader; the value is never stored.
                Int32 data = tslvReader.ReadInt32(ref err); //the table helper pointer... not used..
                if (err)
                    return err;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                m_RptDefPageSize =  tslvReader.ReadTwipSize(ref err);
                if (err)
                    return err;
                m_RptDefPageMargins.leftMargin = tslvReader.ReadTwip(ref err);
                if (err)
                    return err;
                m_RptDefPageMargins.topMargin = tslvReader.ReadTwip(ref err);
                if (err)
                    return err;
                m_RptDefPageMargins.rightMargin = tslvReader.ReadTwip(ref err);
                if (err)
                    return err;
                m_RptDefPageMargins.bottomMargin = tslvReader.ReadTwip(ref err);
                if (err)
                    return err;
                flag = 0;
                flag = tslvReader.ReadByte(ref err);
                if (err)
                    return err;
                // Orientation bit 0 set means portrait; clear means landscape.
                m_PageOrientation = ((flag & 0x01) != 0) ? PaperOrientation.Portrait : PaperOrientation.Landscape;
            }
            else
            {
                // Without stored report-definition values, the size uses the page width and adds
                // the top and bottom margins to the height. For example, a page of 12240 by 14400
                // with 720 top and 720 bottom gives 12240 by 15840, and since the height is at
                // least the width, the orientation is Portrait.
                int width = m_Size.Width;
                int height = m_Size.Height + m_Margins.topMargin + m_Margins.bottomMargin;
                m_RptDefPageSize.Width = width;
                m_RptDefPageSize.Height = height;
                m_RptDefPageMargins = m_Margins;
                m_PageOrientation = (height >= width) ? PaperOrientation.Portrait : PaperOrientation.Landscape;
            }
            return err;
        }
    }
}
