/*
 * Builds a subreport instance for the viewer from a TSLV record, in one of two forms chosen by the
 * caller's isOnDemand flag. loadSubreportInstance keeps the factory, reads the shared base fields
 * and the font colour, then reads a layout that depends on the form. getObjectInstance later
 * copies the stored values onto a new SubreportObjectInstance; for regular subreports it also
 * fetches the linked page through the kept factory. getObjectInstance is meaningful only after
 * loadSubreportInstance.
 */
using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	internal class EPFSubreportObjectInstance: EPFReportObjectInstance
	{
		/// <summary>
		/// Read from the record only for regular subreports; getObjectInstance adds one before
		/// asking the factory for the page, so a stored 0 requests page 1 and a negative value
		/// requests no page.
		/// </summary>
		private short m_SubreportPageIndex = 0;
        /// <summary>
        /// Kept from loadSubreportInstance so that the subreport page can be fetched when the
        /// viewer instance is built.
        /// </summary>
        private PageObjectFactory m_EPFFactory = null;
        private FontColor m_FontColor = null;
        private string m_TabText = null;

        // variables for On-Demand subreport
        private bool m_OnDemandSubreport = false;
        private string m_DisplayString = null;
        private int m_OnDemandSubreportIndex = 0;
        /// <summary>
        /// Optional on-demand fields; each stays zero when the record ends before it.
        /// </summary>
        private short startLineNumber = 0;
        private short endLineNumber = 0;

        internal EPFSubreportObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.SubreportObjectInstance;
        }


        internal override ReportObjectInstance getObjectInstance()
        {
			SubreportObjectInstance instance = new SubreportObjectInstance();
			getInstanceProperties(instance);

            instance.FontColor = m_FontColor;
            instance.TabText = m_TabText;
            instance.IsOnDemandSubreport = m_OnDemandSubreport;

            if (m_OnDemandSubreport)
            {
                instance.DisplayString = m_DisplayString;
                instance.OnDemandSubreportIndex = m_OnDemandSubreportIndex;
            }
            else
            {
                if (m_EPFFactory != null && m_SubreportPageIndex >= 0)
                {
                    instance.SubreportPage = m_EPFFactory.getNthPage(m_SubreportPageIndex + 1);
                    instance.SubreportPage.Size = instance.Size; //chances are this will be sent to the client and hence this info
                }
            }

            return instance;
        }

        /// <summary>
        /// Returns true on the first failed read. Regular records give a page index, then tooltip,
        /// hyperlink and an optional tab text. On-demand records give a display string and a
        /// mandatory tab text first, then tooltip and hyperlink, then up to three optional values
        /// and a content height.
        /// </summary>
        internal bool loadSubreportInstance(TSLVReader tslvReader,
                                            PageObjectFactory factory,
                                            bool isOnDemand)
        {
            /* Save the factory for later use */
            m_EPFFactory = factory;
            m_OnDemandSubreport = isOnDemand;
            bool bError = false;
            bError = base.load(tslvReader, factory);
            if (bError)
                return bError;

            short fontColorIndex = tslvReader.Read8_16(ref bError);
            if (bError)
                return bError;
            // The font colour is read in both layouts, straight after the shared base fields.
            m_FontColor = factory.getNthFontColour(fontColorIndex);

            if (!m_OnDemandSubreport)
            {
                /* Get the index of the Subreport Page so that 
                    * the page info can be directly collected from 
                    * the page of the subreport */
                m_SubreportPageIndex = tslvReader.Read8_16(ref bError);
                if (bError)
                    return bError;

                bError = loadToolTip(tslvReader);
                if (bError)
                    return bError;
                bError = loadHyperLink(tslvReader);
                if (bError)
                    return bError;

                if (tslvReader.UnreadBytesForCurRec() > 0)
                {
                    m_TabText = tslvReader.ReadString(ref bError);
                    if (bError)
                    {
                        return bError;
                    }
                }
                if (this.HasReportPartBookmark || this.HasReportPartDrillDown)
                {
                    bError = loadReportPartBookmark(tslvReader, factory);
                    if (bError)
                    {
                        return bError;
                    }
                }
            }
            else
            {
                m_DisplayString = tslvReader.ReadString(ref bError);
                if (bError)
                    return bError;
                m_TabText = tslvReader.ReadString(ref bError);
                if (bError)
                    return bError;

                bError = loadToolTip(tslvReader);
                if (bError)
                    return bError;
                bError = loadHyperLink(tslvReader);
                if (bError)
                    return bError;

                if (this.HasReportPartBookmark || this.HasReportPartDrillDown)
                {
                    bError = loadReportPartBookmark(tslvReader, factory);
                    if (bError)
                    {
                        return bError;
                    }
                }

                if (tslvReader.UnreadBytesForCurRec() > 0)
                {
                    startLineNumber = tslvReader.Read8_16(ref bError);
                    if (bError)
                        return bError;
                }
                if (tslvReader.UnreadBytesForCurRec() > 0)
                {
                    endLineNumber = tslvReader.Read8_16(ref bError);
                    if (bError)
                        return bError;
                }
                // This value is read only to move the reader past it, so that the content height
                // that follows is read from the right position.
                if (tslvReader.UnreadBytesForCurRec() > 0)
                {
                    int test = tslvReader.Read16_32(ref bError);
                    if (bError)
                        return bError;
                }

                bError = loadContentHeight(tslvReader);
                if (bError)
                    return bError;

                // The on-demand index is requested from the factory only after the whole record
                // has been read; a failed read returns before this point and leaves the index at
                // 0.
                m_OnDemandSubreportIndex = factory.getOnDemandSubreportIndex();
            }
            return bError;
        }
	}
}
