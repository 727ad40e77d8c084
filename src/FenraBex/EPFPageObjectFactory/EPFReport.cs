/*
 * Per-report store that the page factory fills while reading. Report objects and section objects
 * are kept in lists addressed by position, and DIB, EMF and SWF images are kept in hash tables
 * keyed by the index from each image record. load itself reads only the block index and the image
 * instance count; everything else arrives through the add methods. The lookups return null for an
 * index that was not stored.
 */
using System;
using System.Collections;
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Summary description for EPFReport.
    /// </summary>
    internal class EPFReport
    {
        short m_ReportBlockIndex = 0;
        short m_nImageInstances = 0;

        Hashtable m_Images = new Hashtable();
        Hashtable m_EmfImages = new Hashtable();
        Hashtable m_SwfImages = new Hashtable();
        ArrayList m_ReportObjects = new ArrayList();
        ArrayList m_SectionObjects = new ArrayList();
        TotallerNodeIDs m_TotallerNodeIDs = new TotallerNodeIDs();
        private bool m_IsSubreport = false;


        internal EPFReport()
        {
        }

        internal void addReportObject(ReportObject reportObject)
        {
            m_ReportObjects.Add(reportObject);
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException if an image with the same index has already been
        /// added. The same applies to the SWF and EMF tables.
        /// </summary>
        internal void addImage(int index, EPFImage image)
        {
            m_Images.Add(index, image);
        }
        
        internal void addSWFImage(int index, EPFSwfImage image)
        {
            m_SwfImages.Add(index, image);
        }

        internal void addEmfImage(int index, EPFEmfImage image)
        {
            m_EmfImages.Add(index, image);
        }

        internal void addSectionObject(EPFSectionObject sectionObject)
        {
            m_SectionObjects.Add(sectionObject);
        }

        internal int getReportObjectCount()
        {
            return m_ReportObjects.Count;
        }
        
        internal int getImageCount()
        {
            return m_Images.Count;
        }

        internal int getSectionObjectCount()
        {
            return m_SectionObjects.Count;
        }
        
        /// <summary>
        /// The index is a position in the order the objects were added. A negative or too-large
        /// index returns null.
        /// </summary>
        internal ReportObject getNthReportObject(int index)
        {
            if (index >= 0 && index < m_ReportObjects.Count)
                return (ReportObject)m_ReportObjects[index];
            return null;
        }

        /// <summary>
        /// An absent key makes the Hashtable indexer return null, and casting null succeeds, so the
        /// result is null. Keys are boxed ints, so the index must be an int that matches the one
        /// passed to addImage.
        /// </summary>
        internal EPFImage getNthImage(int index)
        {
            EPFImage image = (EPFImage)m_Images[index];
            return image;
        }

        internal EPFEmfImage getNthEmfImage(int index)
        {
            EPFEmfImage image = (EPFEmfImage)m_EmfImages[index];
            return image;
        }

        internal EPFSwfImage getNthSwfImage(int index)
        {
            EPFSwfImage image = (EPFSwfImage)m_SwfImages[index];
            return image;
        }


        internal EPFSectionObject getNthSectionObject(int index)
        {
            if (index >= 0 && index < m_SectionObjects.Count)
                return (EPFSectionObject)m_SectionObjects[index];
            return null;
        }

        internal TotallerNodeIDs TotallerNodeIDs
        {
            get { return m_TotallerNodeIDs; }
            set { m_TotallerNodeIDs = value; }
        }

        internal bool IsSubreport
        {
            get { return m_IsSubreport; }
            set { m_IsSubreport = value; }
        }

        /// <summary>
        /// Returns true on failure. The error from the second read is returned directly.
        /// </summary>
        internal bool load(TSLVReader tslvReader)
        {
            bool err = false;
            
            m_ReportBlockIndex = tslvReader.Read8_16(ref err);
            if (err)
                return err;
            m_nImageInstances = tslvReader.Read8_16(ref err);
            
            return err;
        }
    }
}
