/*
 * Turns an EPF stream, read record by record through a TSLVReader, into viewer PageObject trees.
 * loadEPF sends each record type to a loader. A loader either fills a shared table (fonts,
 * formats, adornments, reports, pages) or moves a cursor field that routes child records to the
 * most recently opened section, text, grid or OLAP head. Instance loaders in other classes receive
 * this factory and look definitions up by position through the getNth helpers, so definitions must
 * come before the records that use them. buildPageObject then converts one parsed page, merging
 * each grid with a following OLAP head and tagging instances with their section's data context.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{

    /// <summary>
    /// One instance holds all parse state for the streams it reads. No method here clears the lists
    /// or cursors, so a second GetPage call adds to what the first left behind. m_Pages[0] then
    /// still refers to the first page ever loaded.
    /// </summary>
    public class PageObjectFactory
    {
        /// <summary>
        /// Shared class logger. GetPage logs any exception raised while loading or building and
        /// then returns null. loadReportPartBookmark logs failures reading a nested header.
        /// </summary>
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PageObjectFactory));
        /// <summary>
        /// Numeric codes as stored in field-object records. loadFieldObject casts the raw enum
        /// value read from the stream to this type, and ConvertFieldValueType then maps it to the
        /// public FieldValueType. Members count up from 0 at Int8sField to 15 at DateTimeField.
        /// </summary>
        private enum InternalFieldValueType
        {
            Int8sField = 0,
            Int8uField,
            Int16sField,
            Int16uField,
            Int32sField,
            Int32uField,
            NumberField,
            CurrencyField,
            BooleanField,
            DateField,
            TimeField,
            StringField,
            TransientMemoField,
            PersistentMemoField,
            BlobField,
            DateTimeField,
            /// <summary>
            /// The explicit value restarts numbering, so codes 16 to 19 have no name here and
            /// IconField through ChartField take 21 to 24.
            /// </summary>
            BitmapField = 20,
            IconField,
            PictureField,
            OleField,
            ChartField,
            /// <summary>
            /// These two codes sit outside the running sequence, at 250 and 255.
            /// </summary>
            SameAsInputField = 250,
            UnknownField = 255
        }
        /// <summary>
        /// Maps each named internal code to the public value of the same name. A code with no case
        /// falls through to UnknownField: 16 to 19, 255 itself, or any number outside the enum. A
        /// new code in a file therefore ends up as unknown instead of throwing.
        /// </summary>
        private FieldValueType ConvertFieldValueType(InternalFieldValueType valueType)
        {
            switch (valueType)
            {
                case InternalFieldValueType.Int8sField:
                    return FieldValueType.Int8sField;
                case InternalFieldValueType.Int8uField:
                    return FieldValueType.Int8uField;
                case InternalFieldValueType.Int16sField:
                    return FieldValueType.Int16sField;
                case InternalFieldValueType.Int16uField:
                    return FieldValueType.Int16uField;
                case InternalFieldValueType.Int32sField:
                    return FieldValueType.Int32sField;
                case InternalFieldValueType.Int32uField:
                    return FieldValueType.Int32uField;
                case InternalFieldValueType.NumberField:
                    return FieldValueType.NumberField;
                case InternalFieldValueType.CurrencyField:
                    return FieldValueType.CurrencyField;
                case InternalFieldValueType.BooleanField:
                    return FieldValueType.BooleanField;
                case InternalFieldValueType.DateField:
                    return FieldValueType.DateField;
                case InternalFieldValueType.TimeField:
                    return FieldValueType.TimeField;
                case InternalFieldValueType.StringField:
                    return FieldValueType.StringField;
                case InternalFieldValueType.TransientMemoField:
                    return FieldValueType.TransientMemoField;
                case InternalFieldValueType.PersistentMemoField:
                    return FieldValueType.PersistentMemoField;
                case InternalFieldValueType.BlobField:
                    return FieldValueType.BlobField;
                case InternalFieldValueType.DateTimeField:
                    return FieldValueType.DateTimeField;
                case InternalFieldValueType.BitmapField:
                    return FieldValueType.BitmapField;
                case InternalFieldValueType.IconField:
                    return FieldValueType.IconField;
                case InternalFieldValueType.PictureField:
                    return FieldValueType.PictureField;
                case InternalFieldValueType.OleField:
                    return FieldValueType.OleField;
                case InternalFieldValueType.ChartField:
                    return FieldValueType.ChartField;
                case InternalFieldValueType.SameAsInputField:
                    return FieldValueType.SameAsInputField;
            }
            return FieldValueType.UnknownField;
        }

        /// <summary>
        /// Chart kinds as stored in the low four bits of a chart or map object's flag byte. Each
        /// value is a single bit, but ConvertChartDataType matches only exact values, not
        /// combinations.
        /// </summary>
        private enum InternalChartDataType
        {
            GroupChart = 1,
            CrossTabChart = 2,
            DetailChart = 4,
            OlapChart = 8
        }
        /// <summary>
        /// Only the exact codes 1, 2, 4 and 8 are recognised. Anything else returns GroupChart,
        /// including 0, or 3 (group plus cross-tab bits), or 12.
        /// </summary>
        private ChartDataType ConvertChartDataType(InternalChartDataType dataType)
        {
            switch (dataType)
            {
                case InternalChartDataType.GroupChart:
                    return ChartDataType.GroupChart;
                case InternalChartDataType.CrossTabChart:
                    return ChartDataType.CrossTabChart;
                case InternalChartDataType.DetailChart:
                    return ChartDataType.DetailChart;
                case InternalChartDataType.OlapChart:
                    return ChartDataType.OlapChart;
            }
            return ChartDataType.GroupChart;
        }

        /// <summary>
        /// Builds the data-context key for the section being converted and stores it in
        /// m_CurrentDataContext. buildPageObject copies it onto every instance added to that
        /// section. Only group header, group footer and detail sections with a TotallerNodeID get a
        /// key. Every other section resets it to empty, so a previous section's key never carries
        /// forward to unrelated instances.
        /// </summary>
        private void UpdateDataContext(SectionInstance section)
        {
            string dataContext = string.Empty;
            if (section.Kind == AreaSectionKind.GroupHeader || section.Kind == AreaSectionKind.GroupFooter || section.Kind == AreaSectionKind.Detail)
            {
                TotallerNodeID totallerNodeID = section.TotallerNodeID;
                if (totallerNodeID != null)
                {
                    // Path entries are joined with hyphens and no trailing separator. GroupPath
                    // {0, 2, 5} gives "0-2-5", the one-level path {3} gives "3", and an empty path
                    // leaves the key as the empty string.
                    int[] groupPath = totallerNodeID.GroupPath;
                    for (int i = 0; i < groupPath.Length; i++)
                    {
                        dataContext += groupPath[i].ToString();
                        if (i < groupPath.Length - 1)
                            dataContext += "-";
                    }
                }
            }
            m_CurrentDataContext = dataContext;
        }


        public static readonly int FLAGS_RPTPARTBOOKMARK_SAVED = 0x0010;
        public static readonly int FLAGS_RPTPARTDRILLDOWN_SAVED = 0x0020;

        /// <summary>
        /// Definition tables filled in file order by loadEPF. Later records refer to entries by
        /// position, so an entry's list index is its identifier. Text and tab elements index
        /// m_FontColours directly; other users go through the range-checked getNth helpers.
        /// </summary>
        private ArrayList            m_FontColours = new ArrayList();
        private ArrayList            m_Adornments = new ArrayList();
        private ArrayList            m_ObjectFormats = new ArrayList();
        private ArrayList            m_FieldFormats = new ArrayList();
        private ArrayList            m_SectionOptionsInstances = new ArrayList();
        /// <summary>
        /// Style sheet names must be loaded before any object format or section options record that
        /// refers to them by index. Otherwise getNthStyleSheetName asserts and returns null, and
        /// the name stays unset.
        /// </summary>
        private ArrayList            m_StyleSheetNames = new ArrayList();
        /// <summary>
        /// Every page and on-demand subreport page, in file order. getCurPageObject treats the last
        /// one as open, so section, line and box instance records attach to the most recent page
        /// record before them.
        /// </summary>
        private ArrayList            m_Pages   =  new ArrayList();
        /// <summary>
        /// Reports and subreports in file order. Object definitions go to the last one, while image
        /// and flash blocks are matched to reports by position through the image and flash
        /// counters.
        /// </summary>
        private ArrayList            m_Reports   = new ArrayList();
        private ArrayList            m_GridLines = new ArrayList();

        /// <summary>
        /// Single settings objects. Each is replaced whenever its record type appears again, so the
        /// last such record in the file wins. buildPageObject copies the report options, printer
        /// and debug values onto every page it builds, and skips each one that was never read.
        /// </summary>
        private EPFReportOptions     m_ReportOptions = null;
        private EPFPrinterInfo       m_PrinterInfo = null;
        private EPFDebugInfo         m_DebugInfo = null;
        private EPFViewContext       m_ViewContext = null;

        /// <summary>
        /// Cursor to the open text container; paragraph, text line, tab and element records attach
        /// to it. Static text objects (28), text instances (49) and in-grid text (59) set it, and
        /// records 29, 50 and 60 clear it. While it is null those child loaders return false and
        /// skip the record without stopping the load.
        /// </summary>
        private Paragraphs           m_CurrentParagraphs = null;
        /// <summary>
        /// Open section instance, set by record 46 and cleared by 47. Most instance records append
        /// to its list, so they must arrive between such a pair.
        /// </summary>
        private EPFSectionInstance   m_CurrentSection = null;
        /// <summary>
        /// Open grid instance, set by record 52 and cleared by 53. Row, column and label records
        /// (54 to 56), grid-line instances (88) and in-grid text or field items attach to it.
        /// </summary>
        private EPFGridObjectInstance  m_CurrentGridObjectInstance = null;
        /// <summary>
        /// Open OLAP section head, set by record 85 and cleared by 86. In-grid text and field
        /// records fall back to it when no grid instance is open.
        /// </summary>
        private EPFOlapGridSectionHeadInstance m_CurrentOlapGridSectionHeadInstance = null;
        /// <summary>
        /// Index into m_Reports for image records. Each image-end record (71) advances it, so the
        /// first image block belongs to report 0, the second to report 1, and so on.
        /// </summary>
        private int                  m_CurrentImageReportIndex = 0;
        /// <summary>
        /// Same positional scheme for SWF images, advanced by flash-end record 111.
        /// </summary>
        private int                  m_CurrentFlashReportIndex = 0;
        /// <summary>
        /// Counter handed out by getOnDemandSubreportIndex. It is never reset here, so numbering
        /// continues across every page this factory loads.
        /// </summary>
        private int                  m_OnDemandSubreportIndex = 0;
        /// <summary>
        /// Set once any tab unit record is read and never reset here. It is internal, so other
        /// classes in the assembly can read it.
        /// </summary>
        internal bool                m_textObjectsUsingTabUnits = false;
        /// <summary>
        /// Set between the enter and leave markers 114/115 and 116/117. While the first is set, OLE
        /// object records (45) are skipped; while the second is set, OLE instance records (69) are
        /// skipped.
        /// </summary>
        private bool                 m_inFlashRecord = false;
        private bool                 m_inFlashInstanceRecord = false;
        // workaround to handle nested grid object instnaces
        // we store them as root level report object in SectionInstance
        private int                             m_CurrentGridInstanceIndex = 0;
        // while expanding OLAP grid instance, SectionHeadInstance should be put in GridObjectInstance
        // implying there is only one GridObjectInstance level. This is added to handle this situation
        private GridObjectInstance     m_CurrentGridInstance = null;
        // To have on-demand tabular page
        private string                 m_CurrentDataContext = string.Empty;
        /// <summary>
        /// Strings from record 120, kept in file order. They are handed to every PageObject that
        /// buildPageObject produces, but only when at least one was read.
        /// </summary>
        private List<string>           m_epfFieldValueDataContexts = new List<string>();

        /// <summary>
        /// All state comes from field initialisers, so nothing has to be set up before GetPage.
        /// </summary>
        public PageObjectFactory()
        {

        }

        /// <summary>
        /// Parses the whole stream, then converts only the first page record into a PageObject.
        /// Every failure path gives null: a stop signal during loading, a null first entry, or an
        /// exception. An empty m_Pages makes the ArrayList indexer throw, and the catch logs that
        /// like any other exception. Other pages stay in m_Pages and can be built later through
        /// getNthPage.
        /// </summary>
        public PageObject GetPage(Stream epfStream)
        {
            Debug.Assert(epfStream != null);
            try
            {
                // produce epfpageobject
                // create the actual page object
                if (buildEPFPageObject(epfStream))
                {
                    EPFPageObject firstEPFPageObject = (EPFPageObject)m_Pages[0];
                    if (firstEPFPageObject == null)
                        return null;

                    PageObject pageObject = buildPageObject(firstEPFPageObject);
                    return pageObject;
                }
            }
            catch (Exception ex)
            {
                log.Error("Unable to get page", ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Converts one parsed page. Page-level values come from the shared settings objects, then
        /// each section is converted in order: its properties are copied, its data context is
        /// computed, and each of its instances is converted and appended. Grid-pairing state lives
        /// in fields, so it carries over between sections and between calls.
        /// </summary>
        private PageObject buildPageObject(EPFPageObject EPFPage)
        {
            PageObject pageObject = new PageObject();

            EPFPage.getPageObjectProperties(pageObject);

            if (m_PrinterInfo != null)
            {
                pageObject.PrinterName = m_PrinterInfo.PrinterName;
                pageObject.DriverName = m_PrinterInfo.DriverName;
                pageObject.PortName = m_PrinterInfo.PortName;
                pageObject.PaperSize = m_PrinterInfo.PaperSize;
                pageObject.PaperLength = m_PrinterInfo.PaperLength;
                pageObject.PaperWidth =  m_PrinterInfo.PaperWidth;
                pageObject.PaperOrientation = m_PrinterInfo.Orientation;
                pageObject.UseDefaultPrinter = m_PrinterInfo.UseDefaultPrinter;
                pageObject.UseDefaultPrinterSettings = m_PrinterInfo.UseDefaultPrinterSettings;
            }

            if (m_DebugInfo != null)
            {
                pageObject.PrintJobID = m_DebugInfo.PrintJobID;
                pageObject.ProcessID = m_DebugInfo.ProcessID;
                pageObject.DataDateTimeStamp = m_DebugInfo.DataDateTimeStamp;
                pageObject.RecordID = m_DebugInfo.RecordID;
            }

            if (m_ReportOptions != null)
            {
                pageObject.ZoomFactor =  m_ReportOptions.ZoomFactor;
                pageObject.ShowGroupTree = m_ReportOptions.ShowGroupTree;
            }

            for (int i=0; i < EPFPage.SectionInstances.Count; i++)
            {
                SectionInstance section = new SectionInstance();
                EPFSectionInstance EPFSection = EPFPage.SectionInstances[i];

                // Properties must be copied first, because UpdateDataContext reads Kind and
                // TotallerNodeID from the new section and every instance below is stamped with the
                // result.
                EPFSection.getSectionProperties(section);
                // Update DataContext
                UpdateDataContext(section);

                // report object instances can contains sub-types
                // get the report object instance itself first, then
                // handle the sub types based on the type and cast.
                for (int j=0; j < EPFSection.ReportObjectInstances.Count; j++)
                {
                    ReportObjectInstance reportObjInstance = null;
                    EPFReportObjectInstance EPFReportObjInstance =  EPFSection.ReportObjectInstances[j];

                    if (EPFReportObjInstance.Kind == ReportObjectInstanceKind.GridObjectInstance)
                    {
                        EPFGridObjectInstance gridInst = (EPFGridObjectInstance)EPFReportObjInstance;
                        // this EPF GridObjectInstance element may contain Olap specific information as
                        // OlapGridSectionHead, So deal it differently
                        reportObjInstance = buildGridObjectInstance(gridInst, EPFSection);
                        // The grid is added below like any other instance, so its future position
                        // equals the current count. Remembering that position and the object lets
                        // a following OLAP head record replace it.
                        if (reportObjInstance != null)
                        {
                            // assume one SectionHeadInstance follows the grid
                            // remove current grid instance, and enclosing it
                            m_CurrentGridInstanceIndex = section.ReportObjectInstances.Count;
                            m_CurrentGridInstance = (GridObjectInstance) reportObjInstance;

                        }
                    }
                    else if (EPFReportObjInstance.Kind == ReportObjectInstanceKind.OlapGridSectionHeadInstance)
                    {
                        // An OLAP head wraps the grid remembered above into an
                        // OlapGridObjectInstance. The recorded position is passed to Remove so the
                        // standalone grid entry gives way, and the wrapper is then added below.
                        // Clearing m_CurrentGridInstance afterwards keeps a second head from
                        // reusing the same grid.
                        reportObjInstance = buildOlapGridObjectInstance(m_CurrentGridInstance, (EPFOlapGridSectionHeadInstance)EPFReportObjInstance, EPFSection);
                        if (reportObjInstance != null)
                        {
                            section.ReportObjectInstances.Remove(m_CurrentGridInstanceIndex);
                            m_CurrentGridInstance = null;
                        }
                    }
                    else
                    {
                        //convert EPFReportObjectInstance to
                        //instances of all supported types
                        reportObjInstance = EPFReportObjInstance.getObjectInstance();
                    }
                    // add to the section
                    if (reportObjInstance != null)
                    {
                        // Every converted instance, OLAP wrappers included, carries its section's
                        // data context, group name path and kind. Instances whose conversion
                        // returned null are dropped here and never reach the section.
                        reportObjInstance.DataContext = m_CurrentDataContext;
                        reportObjInstance.GroupNamePath = section.GroupNamePath;
                        reportObjInstance.SectionKind = section.Kind;
                        section.ReportObjectInstances.Add(reportObjInstance);
                    }
                }
                // add to the page
                pageObject.SectionInstances.Add(section);
            }

            // Set FieldValueDataContextList
            if (m_epfFieldValueDataContexts != null && m_epfFieldValueDataContexts.Count > 0)
                pageObject.SetFieldValueDataContextList(m_epfFieldValueDataContexts);

            return pageObject;
        }

        /// <summary>
        /// Converts a parsed grid instance in four passes: its own properties, then row/column
        /// areas, grid lines, and in-grid items. Each area, line and item is converted with the EPF
        /// grid passed in, and null results are skipped.
        /// </summary>
        private ReportObjectInstance buildGridObjectInstance(EPFGridObjectInstance EPFGridInstance, EPFSectionInstance EPFSection)
        {
            if (EPFSection == null)
            {}
            GridObjectInstance gridInstance = new GridObjectInstance();

            EPFGridInstance.getInstanceProperties(gridInstance);

            // row/column areas
            GridRowColumnArea rowColumnArea = null;
            for (int i = 0; i < EPFGridInstance.RowColumnAreas.Count; i++)
            {
                rowColumnArea = EPFGridInstance.RowColumnAreas[i].getGridArea(EPFGridInstance);
                if (rowColumnArea != null)
                    gridInstance.RowColumnAreas.Add(rowColumnArea);
            }

            // GridLine instances
            LineObjectInstance LineInstance = null;
            for (int i = 0; i < EPFGridInstance.GridLineInstances.Count; i++)
            {
                LineInstance = EPFGridInstance.GridLineInstances[i].getGridLine(EPFGridInstance);
                if (LineInstance != null)
                    gridInstance.GridLineInstances.Add(LineInstance);
            }

            // report object instances contained in the grid object instance
            ReportObjectInstance textFieldInstance = null;
            // Among in-grid items only the text and field kinds are converted here.
            int noInGridInstances = EPFGridInstance.InGridReportObjectInstances.Count;
            for ( int i = 0; i < noInGridInstances ; i++)
            {
                EPFReportObjectInstance EPFReportObjInstance = EPFGridInstance.InGridReportObjectInstances[i];
                if (EPFReportObjInstance.Kind == ReportObjectInstanceKind.TextInstanceInGridObject)
                {
                    textFieldInstance = ((EPFTextInstanceInGridObject)EPFReportObjInstance).getTextInstanceInGrid(EPFGridInstance);
                }
                else if (EPFReportObjInstance.Kind == ReportObjectInstanceKind.FieldInstanceInGridObject)
                {
                    textFieldInstance = ((EPFFieldInstanceInGridObject)EPFReportObjInstance).getFieldInstanceInGrid(EPFGridInstance);
                }

                if (textFieldInstance != null)
                    gridInstance.ReportObjectInstances.Add(textFieldInstance);
            }

            return (ReportObjectInstance)gridInstance;
        }

        /*
            EPF file stores grid object instance for OLAP grid that contains inseparate
        grid object instance elements, which we need to use offset of row/column label
        if exist to adjust the overall boundary of the instance to make sure it covers
        the whole grid region.
            We also need to make sure good visual display at current runtime behavior,
        since row/column offsets stored in grid instance element can be different from
        the value in grid object element.
            In addition, we need to adjust the values of all offsets, widths to make the row(s)/
        column(s) in grid are positioned with 0 offset. For the seciton head level,
        a margin will be added to the width and height to make it large enough to cover the whole
        section head as list below:
                x = sectionHeadInstance.Offset.Y == gridOffsetY ? sectionHeadInstance.Width : 0
                y = sectionHeadInstance.Offset.X == gridOffsetX ? sectionHeadInstance.Height : 0
                width = gridInst.Width - sectionHeadInst.Width
                height = gridInst.Height - sectionHeadInst.Height
         */
        // There may be a problem if grid size is smaller than sectionhead
        // though I don't think this is too common case.
        private void  adjustGridInstanceInOlap(GridObjectInstance gridInstance, OlapGridSectionHeadInstance sectionHeadInstance)
        {
            // Removes the grid's own adornment; the OLAP wrapper took a copy before this call. The
            // loop finds where the cells actually start. A label covering only row 0 sets the Y
            // origin, and a label covering only column 0 sets the X origin, overriding the grid
            // instance's own offset.
            gridInstance.Adornment = null;
            int gridOffsetX = gridInstance.Offset.X;
            int gridOffsetY = gridInstance.Offset.Y;
            GridRowColumnAreas gridAreas = gridInstance.RowColumnAreas;
            for (int  i = 0; i < gridAreas.Count; i ++)
            {
                GridRowColumnArea gridArea = gridAreas[i];
                if (gridArea is GridRowColumnLabel)
                {
                    GridRowColumnLabel gridLabel = (GridRowColumnLabel)gridArea;
                    if (gridLabel.StartRowN == 0 && gridLabel.EndRowN == 0)
                        gridOffsetY = gridLabel.Offset.Y;
                    if (gridLabel.StartColumnN == 0 && gridLabel.EndColumnN == 0)
                        gridOffsetX = gridLabel.Offset.X;
                }
            }

            // Worked example with no label overrides: grid 6000 x 4000 at (1000, 500), head 1500 x
            // 800 at (1000, 300). Head X equals grid X, so the offset becomes (0, 800) and the
            // height 3200. Head Y 300 differs from 500, so the width stays 6000. The new offset is
            // relative to the wrapper, not to the section.
            TwipPoint offset = new TwipPoint(0, 0);
            TwipSize size = new TwipSize(gridInstance.Size);
            if (sectionHeadInstance.Offset.X == gridOffsetX)
            {
                offset.Y = sectionHeadInstance.Size.Height;
                size.Height -= sectionHeadInstance.Size.Height;
            }
            if (sectionHeadInstance.Offset.Y == gridOffsetY)
            {
                offset.X = sectionHeadInstance.Size.Width;
                size.Width -= sectionHeadInstance.Size.Width;
            }
            gridInstance.Offset = offset;
            gridInstance.Size = size;

            // Every child position is shifted by the new relative offset. TwipPoint is a value
            // type (the unassigned newOrigin in buildOlapGridObjectInstance compiles only for a
            // struct), so each modified copy must be written back or the change is lost.
            for (int i = 0; i < gridAreas.Count; i++)
            {
                GridRowColumnArea gridArea = gridAreas[i];
                TwipPoint origin = gridArea.Offset;
                origin.X -= gridInstance.Offset.X;
                origin.Y -= gridInstance.Offset.Y;
                gridArea.Offset = origin;
            }

            ReportObjectInstances rootInstances = gridInstance.ReportObjectInstances;
            for (int i = 0; i < rootInstances.Count; i ++)
            {
                ReportObjectInstance instObj = rootInstances[i];
                TwipPoint origin = instObj.Offset;
                origin.X -= gridInstance.Offset.X;
                origin.Y -= gridInstance.Offset.Y;
                instObj.Offset = origin;
            }

            // Both corners of each grid line move by the same amount, so its length and direction
            // stay the same.
            LineObjectInstances lines = gridInstance.GridLineInstances;
            for (int i = 0; i < lines.Count; i++)
            {
                LineObjectInstance lineInstance = lines[i];
                TwipPoint topLeft = lineInstance.TopLeft;
                TwipPoint bottomRight = lineInstance.BottomRight;
                topLeft.X -= gridInstance.Offset.X;
                topLeft.Y -= gridInstance.Offset.Y;
                bottomRight.X -= gridInstance.Offset.X;
                bottomRight.Y -= gridInstance.Offset.Y;

                lineInstance.TopLeft = topLeft;
                lineInstance.BottomRight = bottomRight;
            }
        }

        /// <summary>
        /// Builds the OLAP wrapper around a grid produced by buildGridObjectInstance. Order
        /// matters: the wrapper copies the grid's offset, size and adornment before
        /// adjustGridInstanceInOlap rewrites them. The head's offset is made relative to that
        /// original grid origin; a head at (1000, 300) in a grid at (1000, 500) ends at (0, -200).
        /// </summary>
        private ReportObjectInstance buildOlapGridObjectInstance(GridObjectInstance gridInstance, EPFOlapGridSectionHeadInstance EPFOlapHeadInstance, EPFSectionInstance EPFSection)
        {
            if (EPFSection == null)
            {}
            OlapGridObjectInstance olapGridInstance = new OlapGridObjectInstance();
            olapGridInstance.SplitAtTop = gridInstance.SplitAtTop;
            olapGridInstance.SplitAtBottom = gridInstance.SplitAtBottom;
            olapGridInstance.Visible = gridInstance.Visible;
            olapGridInstance.Offset = gridInstance.Offset;
            olapGridInstance.Size = gridInstance.Size;
            olapGridInstance.ToolTip = gridInstance.ToolTip;
            olapGridInstance.HyperLink = gridInstance.HyperLink;
            olapGridInstance.Adornment = gridInstance.Adornment;
            olapGridInstance.ObjectFormat = gridInstance.ObjectFormat;
            olapGridInstance.ReportObject = gridInstance.ReportObject;
            // OlapSectionHead instance
            OlapGridSectionHeadInstance olapHeadInstance = new OlapGridSectionHeadInstance();
            EPFOlapHeadInstance.getInstanceProperties(olapHeadInstance);
            TwipPoint newOrigin;
            newOrigin.X = olapHeadInstance.Offset.X - olapGridInstance.Offset.X;
            newOrigin.Y = olapHeadInstance.Offset.Y - olapGridInstance.Offset.Y;
            olapHeadInstance.Offset = newOrigin;
            // report object instances contained in the grid object instance
            ReportObjectInstance textFieldInstance = null;
            // The head's children are converted against the EPF head, the same way a grid's
            // in-grid items are converted against the grid. Null results are not added.
            int noInGridInstances = EPFOlapHeadInstance.InGridReportObjectInstances.Count;
            for ( int i = 0; i < noInGridInstances ; i++)
            {
                EPFReportObjectInstance EPFReportObjInstance = EPFOlapHeadInstance.InGridReportObjectInstances[i];
                if (EPFReportObjInstance.Kind == ReportObjectInstanceKind.TextInstanceInGridObject)
                {
                    textFieldInstance = ((EPFTextInstanceInGridObject)EPFReportObjInstance).getTextInstanceInGrid(EPFOlapHeadInstance);
                }
                else if (EPFReportObjInstance.Kind == ReportObjectInstanceKind.FieldInstanceInGridObject)
                {
                    textFieldInstance = ((EPFFieldInstanceInGridObject)EPFReportObjInstance).getFieldInstanceInGrid(EPFOlapHeadInstance);
                }

                if (textFieldInstance != null)
                    olapHeadInstance.ReportObjectInstances.Add(textFieldInstance);
            }
            olapGridInstance.OlapSectionHead = olapHeadInstance;

            adjustGridInstanceInOlap(gridInstance, olapHeadInstance);
            olapGridInstance.GridObjectInstance = gridInstance;
            return olapGridInstance;
        }

        /// <summary>
        /// Starts a TSLV reader on the stream and runs the record loop. The result is true only
        /// when an end-of-file record was reached.
        /// </summary>
        private bool buildEPFPageObject(Stream fileStream)
        {
            TSLVReader tslvReader = new TSLVReader();
            tslvReader.InitRead(fileStream);
            return loadEPF(tslvReader);
        }

        /// <summary>
        /// The last page added is the open one. ArrayList throws if no page record has been read
        /// yet, so section, line and box instance records must follow a page record.
        /// </summary>
        private EPFPageObject getCurPageObject()
        {
            return (EPFPageObject)m_Pages[m_Pages.Count - 1];
        }

        /// <summary>
        /// The last report or subreport added receives object definitions, so a report record must
        /// come first. It is internal, so instance loaders in other classes of the assembly can
        /// call it.
        /// </summary>
        internal EPFReport getCurReport()
        {
            return (EPFReport)m_Reports[m_Reports.Count - 1];
        }

        /// <summary>
        /// Pattern shared by every getNth lookup: an index in range returns the entry; anything
        /// else trips Debug.Assert in debug builds and returns null in release builds. Callers
        /// therefore need to handle null.
        /// </summary>
        private EPFReport getNthReport(int index)
        {
            if (index >= 0 && index < m_Reports.Count)
                return (EPFReport)m_Reports[index];
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        /// <summary>
        /// Most recent field format, created by record 16. String format records attach to it, and
        /// ArrayList throws if none exists yet.
        /// </summary>
        private FieldFormat getCurFieldFormat()
        {
            return (FieldFormat)m_FieldFormats[m_FieldFormats.Count - 1];
        }

        /// <summary>
        /// Gives instance loaders the open section. It is null outside a 46/47 record pair.
        /// </summary>
        internal EPFSectionInstance getCurSectionInstance()
        {
            return m_CurrentSection;
        }

        /// <summary>
        /// Object formats are referenced by their position in load order, starting at 0.
        /// </summary>
        internal ObjectFormat getNthObjectFormat(int index)
        {
            if (index >= 0 && index < m_ObjectFormats.Count)
                return (ObjectFormat)m_ObjectFormats[index];
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        internal EPFStyleSheetName getNthStyleSheetName(int index)
        {
            if (index >= 0 && index < m_StyleSheetNames.Count)
                return (EPFStyleSheetName)m_StyleSheetNames[index];
            else
            {
                Debug.Assert(false);
                return null;
            }

        }

        internal SectionOptionsInstance getNthSectionOptionsInstance(int index)
        {
            if (index >= 0 && index < m_SectionOptionsInstances.Count)
                return (SectionOptionsInstance)m_SectionOptionsInstances[index];
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        internal Adornment getNthAdornment(int index)
        {
            if (index >= 0 && index < m_Adornments.Count)
                return (Adornment)m_Adornments[index];
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        /// <summary>
        /// Unlike loadTextElement and loadTabElement, which index m_FontColours directly, this
        /// lookup checks the range first.
        /// </summary>
        internal FontColor getNthFontColour(int index)
        {
            if (index >= 0 && index < m_FontColours.Count)
                return (FontColor)m_FontColours[index];
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        internal FieldFormat getNthFieldFormat(int index)
        {
            if (index >= 0 && index < m_FieldFormats.Count)
                return (FieldFormat)m_FieldFormats[index];
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        internal GridLine getNthGridLine(int index)
        {
            if (index >= 0 && index < m_GridLines.Count)
                return (GridLine)m_GridLines[index];
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        /// <summary>
        /// Post-increment: the first call returns 0, the next 1, and so on.
        /// </summary>
        internal int getOnDemandSubreportIndex()
        {
            return m_OnDemandSubreportIndex++;
        }

        /// <summary>
        /// Builds a PageObject for any loaded page, not only the first. Each call converts the page
        /// again, so two calls for one index give two separate objects, and both calls share the
        /// grid-pairing and data-context fields.
        /// </summary>
        internal PageObject getNthPage(int index)
        {
            if (index >= 0 && index < m_Pages.Count)
            {
                EPFPageObject firstEPFPageObject = (EPFPageObject)m_Pages[index];
                return buildPageObject(firstEPFPageObject);
            }
            else
            {
                Debug.Assert(false);
                return null;
            }
        }

        /// <summary>
        /// Reads a font colour record into m_FontColours; its list index is the font index used by
        /// text and tab elements. The method returns as soon as a read sets foundRecord, and that
        /// true value is passed up so loadEPF ends the load. The trailing rotated-font and
        /// default-vector values are optional and are read only while the current record still has
        /// bytes.
        /// </summary>
        private bool loadFontColour(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            FontColor fontColour = new FontColor();

            // The first 32-bit value is read and discarded, so the fields after it stay aligned.
            tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;

            fontColour.FaceName = tslvReader.ReadString(ref foundRecord);
            if (foundRecord) return foundRecord;

            fontColour.FaceScript = tslvReader.ReadString(ref foundRecord);
            if (foundRecord) return foundRecord;

            fontColour.CharSet = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            fontColour.PitchAndFamily = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            fontColour.FontType = (int)tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;

            fontColour.FontSize = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            fontColour.ServerPrinterMetricsHeight = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;


            // Style bits: 0x02 italic, 0x04 underline, 0x08 strike-out; other bits are ignored.
            // For example, 0x06 gives italic, underlined text without strike-out.
            int FontColorFormat = (int)tslvReader.ReadUInt32(ref foundRecord);
              if (foundRecord) return foundRecord;

            bool IsFormat = (FontColorFormat & 0x00000002) != 0;
            bool IsUnderlined = (FontColorFormat & 0x00000004) != 0;
            bool IsStrikeOut = (FontColorFormat & 0x00000008) != 0;

            if(IsFormat)
                fontColour.Italic = true;
            else
                fontColour.Italic = false;

            if(IsUnderlined)
                fontColour.Underlined = true;
            else
                fontColour.Underlined = false;

            if(IsStrikeOut)
                fontColour.StrikeOut = true;
            else
                fontColour.StrikeOut = false;


            fontColour.Weight = (int)tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;

            // The XOR is zero only when the value is 0xFFFFFFFF, which means no colour and maps to
            // Transparent. Otherwise the low three bytes hold red, green and blue from the lowest
            // up. 0x00336699 gives red 0x99, green 0x66 and blue 0x33, and the top byte is
            // dropped.
            uint clr = tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;

            if (((clr ^ 0xFFFFFFFF) != 0))
            {

                // colorRef is in this format: 0x0BGR

                byte red    = (byte)(clr & 0xFF); clr >>= 8;
                byte green  = (byte)(clr & 0xFF); clr >>= 8;
                byte blue   = (byte)(clr & 0xFF);
                fontColour.ForeColor = Color.FromArgb(red, green, blue);

            }
            else
                fontColour.ForeColor = Color.Transparent;

                // RotatedFont includes a 8-bit value follows that specifies if the font is a rotated font.
                if (tslvReader.UnreadBytesForCurRec() > 0)
                {
                    // Only bit 0 of this byte marks a rotated font; the other bits are ignored.
                    byte rotatedFont = tslvReader.ReadByte(ref foundRecord);
                    if ((rotatedFont & 0x01) != 0)
                    {
                        // Rotate Font
                        fontColour.RotatedFont = true;
                    }
                    else
                    {
                        fontColour.RotatedFont = false;

                    }
                    if (foundRecord) return foundRecord;
                }

                // DefaultVector includes 32 bit for IObject Default
                if( tslvReader.UnreadBytesForCurRec() > 0 )
                {
                    fontColour.DefaultVector = tslvReader.ReadUInt32(ref foundRecord);
                    if (foundRecord) return foundRecord;
                }

            // The entry is added only after every read has returned without a stop, so a record
            // that stops early adds nothing to the table.
            m_FontColours.Add(fontColour);

            return foundRecord;
        }

        /// <summary>
        /// Section options name a style sheet by index into m_StyleSheetNames, where a negative
        /// index means none. An out-of-range index leaves the name unset and asserts in debug
        /// builds. Here the default vector is always read, unlike the optional one in object
        /// formats.
        /// </summary>
        private bool loadSectionOptionsInstance(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            SectionOptionsInstance section = new SectionOptionsInstance();

            short index = tslvReader.ReadInt16(ref foundRecord);
            if (foundRecord) return foundRecord;
            if (index > -1)
            {
               EPFStyleSheetName styleSheetName = getNthStyleSheetName(index);
                if (styleSheetName != null)
                    section.StyleSheetName = styleSheetName.Name;
            }
            else
                section.StyleSheetName = null;

            // DefaultVector includes 32 bit for IObject Default
            section.DefaultVector = tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;

            m_SectionOptionsInstances.Add(section);

            return foundRecord;
        }

        /// <summary>
        /// Reads one object format: a flag byte and horizontal alignment, then optional rotation,
        /// style sheet index, default vector and vertical alignment. Each optional value is read
        /// only while the record has bytes left, so a shorter record leaves the later fields at
        /// their defaults.
        /// </summary>
        private bool loadObjectFormat(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            ObjectFormat objectFormat = new ObjectFormat();

            // Flag bits: 0x01 visible, 0x02 split adornment, 0x04 can grow, 0x20 take-action
            // enabled; 0x08, 0x10, 0x40 and 0x80 are not read. For example, 0x05 is visible and
            // can grow.
            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            objectFormat.Visible = (flags & 0x01) != 0x00;
            objectFormat.SplitAdornment = (flags & 0x02) != 0x00;
            objectFormat.CanGrow = (flags & 0x04) != 0x00;
            objectFormat.TakeActionEnabled = (flags & 0x20) != 0x00;

            objectFormat.HorizontalAlignment = (Alignment)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                objectFormat.Rotation = tslvReader.Read8_16(ref foundRecord);
                if (foundRecord) return foundRecord;
            }
            //Style sheet name
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                short index = tslvReader.ReadInt16(ref foundRecord);
                if (foundRecord) return foundRecord;
                if (index > -1)
                {
                    EPFStyleSheetName styleSheetName = getNthStyleSheetName(index);
                    if (styleSheetName != null)
                        objectFormat.StyleSheetName = styleSheetName.Name;
                }
                else
                    objectFormat.StyleSheetName = null;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                objectFormat.DefaultVector = tslvReader.ReadUInt32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                objectFormat.VerticalAlignment = (Alignment)tslvReader.ReadEnum(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            m_ObjectFormats.Add(objectFormat);

            return foundRecord;
        }
        //EPFAdornment
        private bool loadAdornment(TSLVReader tslvReader)
        {
            // Adornments are read in fixed order: four edge styles (left, right, top, bottom), a
            // flag byte, fore and back colours, line width, fill and drawing types, then five twip
            // measures. Corner ellipse and default vector are optional values at the end of the
            // record.
            bool foundRecord = false;
            Adornment adornment = new Adornment();

            adornment.LeftEdgeStyle = (LineStyle)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.RightEdgeStyle = (LineStyle)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.TopEdgeStyle = (LineStyle)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.BottomEdgeStyle = (LineStyle)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            // Flag bits: 0x01 tight horizontal, 0x02 tight vertical, 0x04 drop shadow, 0x08 pad
            // content rectangle.
            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.TightHorizontal = (flags & 0x01) != 0x00;
            adornment.TightVertical = (flags & 0x02) != 0x00;
            adornment.DropShadow = (flags & 0x04) != 0x00;
            adornment.PadContentRect = (flags & 0x08) != 0x00;

            // Same colour encoding as fonts: all ones is Transparent, otherwise red comes from the
            // lowest byte.
            uint clr = tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;
            if (((clr ^ 0xFFFFFFFF) != 0))
            {
                byte r = (byte)(clr & 0xFF); clr >>= 8;
                byte g  = (byte)(clr & 0xFF); clr >>= 8;
                byte b   = (byte)(clr & 0xFF);
                adornment.ForeColor = Color.FromArgb(r, g, b);
            }
            else
                adornment.ForeColor = Color.Transparent;

            clr = tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;
            if (((clr ^ 0xFFFFFFFF) != 0))
            {

               byte red = (byte)(clr & 0xFF); clr >>= 8;
               byte green  = (byte)(clr & 0xFF); clr >>= 8;
               byte blue   = (byte)(clr & 0xFF);
               adornment.BackColor = Color.FromArgb(red, green, blue);

            }
            else
                adornment.BackColor = Color.Transparent;

            adornment.LineWidth = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.FillStyle = (FillStyle)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.DrawingType = (AdornmentDrawingType)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.LineGap = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.ThinPenWidth = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.SingleLineBreadth = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.DoubleLineSpacing = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            adornment.DoubleLineBreadth = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                adornment.CornerEllipse = tslvReader.ReadTwipSize(ref foundRecord);
                if (foundRecord) return foundRecord;
            }
            // IObject
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                adornment.DefaultVector = tslvReader.ReadUInt32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            m_Adornments.Add(adornment);

            return foundRecord;
        }

        /// <summary>
        /// Common prefix of every object definition: offset in section, size, then margins in left,
        /// top, right, bottom order. Callers invoke it first and stop when it returns true, because
        /// the fields after it start where it leaves off.
        /// </summary>
        private bool loadReportObject(TSLVReader tslvReader, ReportObject reportObj)
        {
            bool foundRecord = false;
            reportObj.OffsetInSection = tslvReader.ReadTwipPoint(ref foundRecord);
            if (foundRecord) return foundRecord;

            reportObj.Size = tslvReader.ReadTwipSize(ref foundRecord);
            if (foundRecord) return foundRecord;

            // PageMargins is filled field by field without new, which compiles only for a value
            // type, so the filled copy is assigned whole afterwards.
            PageMargins margins;

            margins.leftMargin = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            margins.topMargin = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            margins.rightMargin = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            margins.bottomMargin = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            reportObj.Margins = margins;

            return foundRecord;
        }

        /// <summary>
        /// Reads the optional tooltip and then the optional name, each only if the record still has
        /// bytes. Both reads share one flag, which the caller checks.
        /// </summary>
        private bool loadToolTipAndName(TSLVReader tslvReader, ReportObject reportObj)
        {
            bool foundRecord = false;
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                reportObj.ToolTip = tslvReader.ReadString(ref foundRecord);
            }
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                reportObj.ObjectName = tslvReader.ReadString(ref foundRecord);
            }
            return foundRecord;
        }

        /// <summary>
        /// Field definition: common prefix, field name, value type, flag byte, then tooltip and
        /// name. The finished object is appended to the current report.
        /// </summary>
        private bool loadFieldObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            FieldObject fieldObject = new FieldObject();

            foundRecord = loadReportObject(tslvReader, fieldObject);
            if (foundRecord) return foundRecord;

            fieldObject.FieldName = tslvReader.ReadString(ref foundRecord);
            if (foundRecord) return foundRecord;

            fieldObject.ValueType = ConvertFieldValueType((InternalFieldValueType)tslvReader.ReadEnum(ref foundRecord));
            if (foundRecord) return foundRecord;

            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            // The low four bits give the definition type, 0x10 marks a constant field and 0x20 a
            // print-time field. For example, 0x23 is type 3, print-time and not constant.
            fieldObject.DefinitionType = (FieldDefinitionType)(flags & 0x0F);
            fieldObject.ConstantField = (flags & 0x10) != 0x00;
            fieldObject.PrintTimeField = (flags & 0x20) != 0x00;

            foundRecord = loadToolTipAndName(tslvReader, fieldObject);
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(fieldObject);

            return foundRecord;
        }

        /// <summary>
        /// Text object definition with the same layout as loadStaticText, but it leaves
        /// m_CurrentParagraphs untouched.
        /// </summary>
        private bool loadTextObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            TextObject txtObject = new TextObject();
            // EPFReportObject
            foundRecord = loadReportObject(tslvReader, txtObject);
            if (foundRecord) return foundRecord;
            // end of ReportObject
            foundRecord = loadToolTipAndName(tslvReader, txtObject);
            if (foundRecord) return foundRecord;

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                txtObject.SortGroupNumber = tslvReader.ReadInt32(ref foundRecord);
            }
            if (foundRecord) return foundRecord;
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                txtObject.SortFieldFormulaName = tslvReader.ReadString(ref foundRecord);
            }
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(txtObject);

            return foundRecord;

        }

        /// <summary>
        /// Static text also makes its Paragraphs the open container, so the paragraph, line and
        /// element records that follow build its text until record 29 closes it.
        /// </summary>
        private bool loadStaticText(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            TextObject txtObject = new TextObject();
            // EPFReportObject
            foundRecord = loadReportObject(tslvReader, txtObject);
            if (foundRecord) return foundRecord;
            // end of ReportObject
            foundRecord = loadToolTipAndName(tslvReader, txtObject);
            if (foundRecord) return foundRecord;
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                txtObject.SortGroupNumber = tslvReader.ReadInt32(ref foundRecord);
            }
            if (foundRecord) return foundRecord;
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                txtObject.SortFieldFormulaName = tslvReader.ReadString(ref foundRecord);
            }
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(txtObject);
            m_CurrentParagraphs = txtObject.Paragraphs;

            return foundRecord;
        }

        /// <summary>
        /// Appends a paragraph to the open container. Returning false when none is open lets
        /// loadEPF move on to the next header without stopping.
        /// </summary>
        private bool loadParagraph(TSLVReader tslvReader)
        {
            if (m_CurrentParagraphs == null) return false;

            bool foundRecord = false;

            Paragraph paragraph = new Paragraph();

            paragraph.Alignment = (Alignment)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            paragraph.FirstLineIndent = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            paragraph.LeftIndent = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            paragraph.RightIndent = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            // LineSpacing
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                paragraph.SpacingType = (LineSpacingType)tslvReader.ReadEnum(ref foundRecord);
                if (foundRecord) return foundRecord;
            }
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                paragraph.LineSpacing = tslvReader.ReadInt32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }
            // When present, this 32-bit value replaces the twip FirstLineIndent read above.
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                paragraph.FirstLineIndent = tslvReader.ReadInt32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                byte flags = tslvReader.ReadByte(ref foundRecord);
                if (foundRecord) return foundRecord;

                paragraph.RightToLeftReading = (flags & 0x01) != 0x00;
            }

            m_CurrentParagraphs.Add(paragraph);

            return foundRecord;
        }

        /// <summary>
        /// Adds a line to the last paragraph, so a paragraph record must come first. Line metrics
        /// are optional, and an empty record adds a line with default metrics.
        /// </summary>
        private bool loadTextLine(TSLVReader tslvReader)
        {
            if (m_CurrentParagraphs == null) return false;

            bool foundRecord = false;
            TextLine textLine = new TextLine();

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                textLine.BaseLine = tslvReader.ReadTwip(ref foundRecord);
                if (foundRecord) return foundRecord;

                textLine.Ascent = tslvReader.ReadTwip(ref foundRecord);
                if (foundRecord) return foundRecord;

                textLine.Descent = tslvReader.ReadTwip(ref foundRecord);
                if (foundRecord) return foundRecord;
            }
            m_CurrentParagraphs[m_CurrentParagraphs.Count - 1].TextLines.Add(textLine);
            return foundRecord;
        }

        /// <summary>
        /// Tab stops belong to the last paragraph as a whole, not to one of its lines.
        /// </summary>
        private bool loadTabStop(TSLVReader tslvReader)
        {
            if (m_CurrentParagraphs == null) return false;

            bool foundRecord = false;
            TabStop tabStop = new TabStop();

            tabStop.XOffset = tslvReader.Read16_32(ref foundRecord);
            if (foundRecord) return foundRecord;

            tabStop.Alignment = (Alignment)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            m_CurrentParagraphs[m_CurrentParagraphs.Count - 1].TabStops.Add(tabStop);
            return foundRecord;
        }

        /// <summary>
        /// A tab unit carries a run count followed by that many visual-to-logical entries; RunCount
        /// 3 reads three more values. The unit attaches to the last line of the last paragraph.
        /// Later text or tab elements on that line go into it instead of directly into the line.
        /// </summary>
        private bool loadTabUnit(TSLVReader tslvReader)
        {
            if (m_CurrentParagraphs == null) return false;

            bool foundRecord = false;
            TabUnit tabUnit = new TabUnit();

            tabUnit.Alignment = (Alignment)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;

            tabUnit.Position = tslvReader.Read16_32(ref foundRecord);
            if (foundRecord) return foundRecord;

            tabUnit.AlignRunIndex = tslvReader.Read8_16(ref foundRecord);
            if (foundRecord) return foundRecord;

            tabUnit.AlignCharIndex = tslvReader.Read16_32(ref foundRecord);
            if (foundRecord) return foundRecord;

            tabUnit.RunCount = tslvReader.Read8_16(ref foundRecord);
            if (foundRecord) return foundRecord;

            short[] visualToLogical = new short[tabUnit.RunCount];
            for (int i=0; i < tabUnit.RunCount; i++)
            {
                visualToLogical[i] = tslvReader.Read8_16(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            tabUnit.VisualToLogical = visualToLogical;

            m_CurrentParagraphs[m_CurrentParagraphs.Count - 1].getLastLine().TabUnits.Add(tabUnit);
            return foundRecord;
        }

        /// <summary>
        /// The font index points straight into m_FontColours with no range check, so the font
        /// records must already be loaded. The element goes into the line's latest tab unit if
        /// there is one, otherwise into the line itself.
        /// </summary>
        private bool loadTabElement(TSLVReader tslvReader)
        {
            if (m_CurrentParagraphs == null) return false;

            bool foundRecord = false;

            Int16 fontIndex = tslvReader.Read8_16(ref foundRecord);
            if (foundRecord) return foundRecord;

            TabElement element = new TabElement();
            element.FontColor = (FontColor)m_FontColours[(int)fontIndex];

            TextLine textLine = m_CurrentParagraphs[m_CurrentParagraphs.Count - 1].getLastLine();
            if (textLine.TabUnits.Count > 0)
                textLine.TabUnits[textLine.TabUnits.Count - 1].ParagraphElements.Add(element);
            else
                textLine.ParagraphElements.Add(element);

            return foundRecord;
        }

        /// <summary>
        /// Text run: font index and text, then optional character spacing (0 when absent), a
        /// direction flag, per-character join and whitespace bitmaps, and a hyperlink and target.
        /// Each optional part is read only while bytes remain.
        /// </summary>
        private bool loadTextElement(TSLVReader tslvReader)
        {
            if (m_CurrentParagraphs == null) return false;

            bool foundRecord = false;

            Int16 fontIndex = tslvReader.Read8_16(ref foundRecord);
            if (foundRecord) return foundRecord;

            TextElement element = new TextElement();
            element.FontColor = (FontColor)m_FontColours[(int)fontIndex];

            element.Text = tslvReader.ReadString(ref foundRecord);
            if (foundRecord) return foundRecord;

            element.CharacterSpacing = 0;
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                element.CharacterSpacing = tslvReader.Read16_32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                byte flags = tslvReader.ReadByte(ref foundRecord);
                if (foundRecord) return foundRecord;

                element.RightToLeftReading = (flags & 0x01) != 0x00;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                // Both bitmaps hold one bit per character, packed eight per byte with the lowest
                // bit first. The byte count rounds up: 10 entries need (10 + 7) / 8 = 2 bytes, and
                // the second byte supplies only indexes 8 and 9.
                int lenForNeedsToJoinTheNext = tslvReader.Read8_16(ref foundRecord);
                if (foundRecord) return foundRecord;

                int needBytesToHoldBits = (lenForNeedsToJoinTheNext + 7) / 8;
                bool[] needsToJoinTheNext = new bool[lenForNeedsToJoinTheNext];

                for (int i = 0; i<needBytesToHoldBits; i++)
                {
                    byte eachcond = tslvReader.ReadByte(ref foundRecord);
                    if (foundRecord) return foundRecord;

                    int firstBitNo = i * 8;
                    int bitsNoToProcess = (firstBitNo + 8 <= lenForNeedsToJoinTheNext ? firstBitNo + 8 : lenForNeedsToJoinTheNext);
                    for (int bitNo = firstBitNo; bitNo < bitsNoToProcess; bitNo++)
                    {
                        // A clear bit means the character joins the next one; the whitespace map
                        // below uses the opposite sense, where a set bit means whitespace.
                        // Math.Pow(2, k) is the mask for bit k, so k = 3 tests 0x08.
                        needsToJoinTheNext[bitNo] = (eachcond & (byte)Math.Pow(2, bitNo - firstBitNo)) == 0x00;
                    }
                }

                element.NeedsToJoinTheNext = needsToJoinTheNext;

                bool[] isWhiteSpace = new bool[lenForNeedsToJoinTheNext];
                for (int i = 0; i < needBytesToHoldBits; i++)
                {
                    byte eachcond = tslvReader.ReadByte(ref foundRecord);
                    if (foundRecord) return foundRecord;

                    int firstBitNo = i * 8;
                    int bitsNoToProcess = (firstBitNo + 8 <= lenForNeedsToJoinTheNext ? firstBitNo + 8 : lenForNeedsToJoinTheNext);
                    for (int bitNo = firstBitNo; bitNo < bitsNoToProcess; bitNo++)
                    {
                        isWhiteSpace[bitNo] = (eachcond & (byte)Math.Pow(2, bitNo - firstBitNo)) != 0x00;
                    }
                }

                element.IsWhiteSpace = isWhiteSpace;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                element.EmbeddedHyperlink = tslvReader.ReadString(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

           if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                element.EmbeddedTarget = tslvReader.ReadString(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            TextLine textLine = m_CurrentParagraphs[m_CurrentParagraphs.Count - 1].getLastLine();
            if (textLine.TabUnits.Count > 0)
                textLine.TabUnits[textLine.TabUnits.Count - 1].ParagraphElements.Add(element);
            else
                textLine.ParagraphElements.Add(element);

            return foundRecord;
        }

        /// <summary>
        /// Grid definition: prefix, flag byte, grid colour, row and column group counts, tooltip
        /// and name. An optional block of offset and size follows, read as four values together.
        /// </summary>
        private bool loadGridObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;
            GridObject gridObj = new GridObject();

            foundRecord = loadReportObject(tslvReader, gridObj);
            if (foundRecord) return foundRecord;

            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            // Flag bits: 0x01 label grid, 0x02 cell grid, 0x04 grid-line instances, 0x08 OLAP
            // tooltip, 0x20 row and 0x40 column group indentation; 0x10 and 0x80 are not read.
            gridObj.DrawLabelGrid = (flags & 0x01) != 0x00;
            gridObj.DrawCellGrid = (flags & 0x02) != 0x00;
            gridObj.DrawGridLineInstances = (flags & 0x04) != 0x00;
            gridObj.UseOLAPGridTooltip = (flags & 0x08) != 0x00;
            gridObj.RowGroupIndentationEnabled = (flags & 0x20) != 0x00;
            gridObj.ColumnGroupIndentationEnabled = (flags & 0x40) != 0x00;

            uint clr = tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;
            if (((clr ^ 0xFFFFFFFF) != 0))
            {
                // colorRef is in this format: 0x0BGR

                byte red    = (byte)(clr & 0xFF); clr >>= 8;
                byte green  = (byte)(clr & 0xFF); clr >>= 8;
                byte blue   = (byte)(clr & 0xFF);
                gridObj.GridColour = Color.FromArgb(red, green, blue);
            }
            else
                gridObj.GridColour = Color.Transparent;

            gridObj.NRowGroups = tslvReader.Read8_16(ref foundRecord);
            if (foundRecord) return foundRecord;

            gridObj.NColumnGroups = tslvReader.Read8_16(ref foundRecord);
            if (foundRecord) return foundRecord;

            foundRecord = loadToolTipAndName(tslvReader,(ReportObject) gridObj);
            if (foundRecord) return foundRecord;

            // extend for grid object instance size
            // load XOffset YOffset Width Height
            // if size attribute exist in the EPF file.
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                gridObj.XOffset = tslvReader.Read16_32(ref foundRecord);
                if (foundRecord) return foundRecord;

                gridObj.YOffset = tslvReader.Read16_32(ref foundRecord);
                if (foundRecord) return foundRecord;

                gridObj.Width = tslvReader.Read16_32(ref foundRecord);
                if (foundRecord) return foundRecord;

                gridObj.Height = tslvReader.Read16_32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            getCurReport().addReportObject(gridObj);

            return foundRecord;
        }

        private bool loadGraphicObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            GraphicObject graphicObject = new GraphicObject();
            foundRecord = loadReportObject(tslvReader, graphicObject);
            if (foundRecord) return foundRecord;

            foundRecord = loadToolTipAndName(tslvReader, graphicObject);
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(graphicObject);

            return foundRecord;
        }

        /// <summary>
        /// Chart definition: the low four bits of the flag byte pick the chart type through
        /// ConvertChartDataType. Bit 0 of an optional second byte allows drill-down, which keeps
        /// its default when the byte is absent.
        /// </summary>
        private bool loadChartObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            ChartObject chartObject = new ChartObject();
            foundRecord = loadReportObject(tslvReader, chartObject);
            if (foundRecord) return foundRecord;

            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;
            chartObject.GraphType = ConvertChartDataType((InternalChartDataType)(flags & 0x0F));

            foundRecord = loadToolTipAndName(tslvReader, chartObject);
            if (foundRecord) return foundRecord;

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                byte dict = tslvReader.ReadByte(ref foundRecord);
                if (foundRecord) return foundRecord;

                chartObject.AllowDrillDown = (dict & 0x01) == 0x01;
            }
            getCurReport().addReportObject(chartObject);

           return foundRecord;
        }

        private bool loadBlobFieldObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            BlobFieldObject blobFieldObject = new BlobFieldObject();
            foundRecord = loadReportObject(tslvReader, blobFieldObject);
            if (foundRecord) return foundRecord;

            blobFieldObject.FieldName = tslvReader.ReadString(ref foundRecord);
            if (foundRecord) return foundRecord;

            foundRecord = loadToolTipAndName(tslvReader, blobFieldObject);
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(blobFieldObject);

        return foundRecord;
        }

        private bool loadOleObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            OleObject oleObject = new OleObject();
            foundRecord = loadReportObject(tslvReader, oleObject);
            if (foundRecord) return foundRecord;

            foundRecord = loadToolTipAndName(tslvReader, oleObject);
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(oleObject);

            return foundRecord;
        }

        /// <summary>
        /// Reads the same layout as a chart. Debug.Assert(false) halts debug builds on every map
        /// object record; release builds go on and parse it normally.
        /// </summary>
        private bool loadMapObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            Debug.Assert(false);

            MapObject mapObject = new MapObject();
            foundRecord = loadReportObject(tslvReader, mapObject);
            if (foundRecord) return foundRecord;

            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;
            mapObject.GraphType = ConvertChartDataType((InternalChartDataType)(flags & 0x0F));

            foundRecord = loadToolTipAndName(tslvReader, mapObject);
            if (foundRecord) return foundRecord;

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                byte dict = tslvReader.ReadByte(ref foundRecord);
                if (foundRecord) return foundRecord;

                mapObject.AllowDrillDown = (dict & 0x01) == 0x01;
            }

            getCurReport().addReportObject(mapObject);

            return foundRecord;
        }

        /// <summary>
        /// A subreport definition stores the subreport's name right after the prefix, followed by
        /// the usual tooltip and name.
        /// </summary>
        private bool loadSubReportObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            SubReportObject subReport = new SubReportObject();

            foundRecord = loadReportObject(tslvReader, subReport);
            if (foundRecord) return foundRecord;

            subReport.ReportName = tslvReader.ReadString(ref foundRecord);
            if (foundRecord) return foundRecord;

            foundRecord = loadToolTipAndName(tslvReader, subReport);
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(subReport);

            return foundRecord;
        }

        /// <summary>
        /// Lines and boxes read no tooltip, only an optional name after the flag byte. Bit 0x01
        /// marks a horizontal line.
        /// </summary>
        private bool loadLineObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            LineObject lineObj = new LineObject();

            foundRecord = loadReportObject(tslvReader, lineObj);
            if (foundRecord) return foundRecord;

            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            lineObj.IsHoriz = (flags & 0x01) != 0x00;

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                lineObj.ObjectName = tslvReader.ReadString(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            getCurReport().addReportObject(lineObj);

        return foundRecord;
        }

        private bool loadBoxObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            BoxObject boxObj = new BoxObject();
            foundRecord = loadReportObject(tslvReader, boxObj);
            if (foundRecord) return foundRecord;

            byte flags = tslvReader.ReadByte(ref foundRecord);
            if (foundRecord) return foundRecord;

            // Bit 0x01 sets TopBotClosed; the other bits are ignored.
            boxObj.TopBotClosed = (flags & 0x01) != 0x00;

            if( tslvReader.UnreadBytesForCurRec() > 0)
            {
                boxObj.ObjectName = tslvReader.ReadString(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            getCurReport().addReportObject(boxObj);

            return foundRecord;
        }

        private bool loadOlapSectionHeadObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            OlapSectHead sectHead = new OlapSectHead();
            foundRecord = loadReportObject(tslvReader, sectHead);
            if (foundRecord) return foundRecord;

            foundRecord = loadToolTipAndName(tslvReader, sectHead);
            if (foundRecord) return foundRecord;

            getCurReport().addReportObject(sectHead);

            return foundRecord;
        }

        /// <summary>
        /// GroupLevel gives the path length, and that many entries follow. Level 2 with entries 0
        /// and 4 gives GroupPath {0, 4}, which UpdateDataContext would turn into "0-4". The node is
        /// added to the current report's list.
        /// </summary>
        private bool loadTotallerNodeID(TSLVReader tslvReader)
        {
            bool foundRecord = false;
            TotallerNodeID totallerNodeID = new TotallerNodeID();

            totallerNodeID.GroupLevel = tslvReader.Read8_16(ref foundRecord);
            if (foundRecord) return foundRecord;
            totallerNodeID.GroupPath = new Int32[totallerNodeID.GroupLevel];
            for (int i=0; i< totallerNodeID.GroupLevel; i++)
            {
                totallerNodeID.GroupPath[i] =  tslvReader.Read16_32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            totallerNodeID.GroupName = tslvReader.ReadString(ref foundRecord);
            if (foundRecord) return foundRecord;

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                totallerNodeID.GroupNamePath =  tslvReader.ReadString(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            getCurReport().TotallerNodeIDs.Add(totallerNodeID);

            return foundRecord;
        }

        /// <summary>
        /// The string format attaches to the field format most recently created by record 16; if
        /// there is none, getCurFieldFormat throws. The optional 32-bit value overwrites the twip
        /// FirstLineIndent read first.
        /// </summary>
        private bool loadStringFieldFormat(TSLVReader tslvReader)
        {
            bool foundRecord = false;
            StringFieldFormat strFieldFormat = new StringFieldFormat();

            strFieldFormat.FirstLineIndent = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            strFieldFormat.LeftLineIndent = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            strFieldFormat.RightLineIndent = tslvReader.ReadTwip(ref foundRecord);
            if (foundRecord) return foundRecord;

            // StringExtensions appears after a 32-bit number
            // which indicates the number of records.
            // StringExtensions records are assigned to each
            // Field and TextObject.
            // Only one StringExtension record for a textObject.
            // For a field the number of records is equal to the number
            // of ranges.
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                strFieldFormat.FirstLineIndent = tslvReader.ReadInt32(ref foundRecord);
                if (foundRecord) return foundRecord;
            }

            getCurFieldFormat().StringFieldFormat = strFieldFormat;

            return foundRecord;
        }

        /// <summary>
        /// Grid line styles are referenced by position through getNthGridLine. The colour uses the
        /// same encoding as elsewhere, where all ones means Transparent.
        /// </summary>
        private bool loadGridLine(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            GridLine gridLine = new GridLine();

            gridLine.LineStyle = (LineStyle)tslvReader.ReadEnum(ref foundRecord);
            if (foundRecord) return foundRecord;
            uint clr = tslvReader.ReadUInt32(ref foundRecord);
            if (foundRecord) return foundRecord;
            if (((clr ^ 0xFFFFFFFF) != 0))
            {


                byte red = (byte)(clr & 0xFF); clr >>= 8;
                byte green  = (byte)(clr & 0xFF); clr >>= 8;
                byte blue   = (byte)(clr & 0xFF);
                gridLine.GridColor = Color.FromArgb(red, green, blue);
            }
            else
                gridLine.GridColor = Color.Transparent;

            m_GridLines.Add(gridLine);
            return foundRecord;
        }

        /// <summary>
        /// Called by instance loaders after their own fields. A bookmark exists only when bytes
        /// remain and a nested header of type 0x006b follows; otherwise rptPartBookmark stays null.
        /// A failure reading the nested header is logged and returns the flag as it stood. The
        /// instance's HasReportPartBookmark and HasReportPartDrillDown values are passed to the
        /// bookmark's load.
        /// </summary>
        internal bool loadReportPartBookmark(TSLVReader tslvReader, EPFReportObjectInstance reportObjInstance, out ReportPartBookmark rptPartBookmark)
        {
            rptPartBookmark = null;
            bool foundRecord = false;
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                TSLVHeaderData tslvHeader;
                try
                {
                    tslvHeader = tslvReader.ReadNestedHeader(ref foundRecord);
                    if (foundRecord) return foundRecord;
                }
                catch (Exception exp)
                {
                    log.Error("Error occurred while loading report part bookmark", exp);
                    return foundRecord;
                }

                //EPFReportPartBookmark
                if (tslvReader.UnreadBytesForCurRec() > 0 &&
                    tslvHeader.recordType == 0x006b)
                {
                    rptPartBookmark = new ReportPartBookmark();
                    foundRecord = rptPartBookmark.load(tslvReader,
                        reportObjInstance.HasReportPartBookmark,
                        reportObjInstance.HasReportPartDrillDown);
                    if (foundRecord)
                    {
                        return foundRecord;
                    }
                }
                else
                {
                    //EPF contains no report part bookmark; do nothing
                }
            }

            return foundRecord;
        }

        /// <summary>
        /// The flash object joins the current report right after the prefix, before the stop check,
        /// so it is kept even if later reads stop. Bit 0x01 of the final flag byte marks embedded
        /// content.
        /// </summary>
        private bool loadFlashObject(TSLVReader tslvReader)
        {
            bool foundRecord = false;
            FlashObject flashObj = new FlashObject();

            foundRecord = loadReportObject(tslvReader, flashObj);
            getCurReport().addReportObject(flashObj);
            if (foundRecord) return foundRecord;

            foundRecord = loadToolTipAndName(tslvReader, flashObj);
            if (foundRecord) return foundRecord;

            byte flags = tslvReader.ReadByte(ref foundRecord);
            flashObj.IsEmbedded = (flags & 0x01) == 0x01;

            return foundRecord;
        }

        /// <summary>
        /// Main record loop: each header's type selects a loader, a cursor change, or nothing. True
        /// comes only from an end-of-file record (type 0). A stop signal from the header read or
        /// from any loader returns false at once. Types with no case fall to default and are
        /// ignored.
        /// </summary>
        private bool loadEPF(TSLVReader tslvReader)
        {
            bool foundRecord = false;

            while (true)
            {
                TSLVHeaderData header = tslvReader.ReadHeader(ref foundRecord, true);
                if (foundRecord)
                {
                    return false;
                }
                switch (header.recordType)
                {
                    // End-of-File
                    case 0:
                        return true;
                    // Unknown
                    case 1:
                    case 2:
                        break;
                    // Report
                    case 3:
                        // Reports and subreports are appended in file order. Each is added even
                        // when its load signalled a stop, which then ends the loop right after.
                        EPFReport newReport = new EPFReport();
                        foundRecord = newReport.load(tslvReader);
                        m_Reports.Add(newReport);
                        break;
                    // 4 - Unknown
                    // Subreport
                    case 5:
                        EPFReport newSubReport = new EPFReport();
                        newSubReport.IsSubreport = true;
                        foundRecord = newSubReport.load(tslvReader);
                        m_Reports.Add(newSubReport);
                        break;
                    // 6-7 Unknown
                    // 8 Unknown
                    // Page
                    case 9:
                        EPFPageObject newPage = new EPFPageObject();
                        foundRecord = newPage.load(tslvReader);
                        m_Pages.Add(newPage);
                        break;
                    // 10 Unknown
                    // On-Demand subreport
                    case 11:
                        // The on-demand subreport page is added empty, with nothing read from its
                        // record. It still becomes the current page for the section instances that
                        // follow.
                        EPFPageObject newOnDemandSubreport = new EPFPageObject();
                        newOnDemandSubreport.IsForSubreport = true;
                        m_Pages.Add(newOnDemandSubreport);
                        break;
                    // 12 Unknown
                    // Font colour
                    case 13:
                        foundRecord = loadFontColour(tslvReader);
                        break;
                    // Object format
                    case 14:
                        foundRecord = loadObjectFormat(tslvReader);
                        break;
                    // Adornment
                    case 15:
                        foundRecord = loadAdornment(tslvReader);
                        break;
                    // Format for a field
                    case 16:
                        // A field format record only opens a new, empty format; string format
                        // records (21) fill it in.
                        FieldFormat fieldFormat = new FieldFormat();
                        m_FieldFormats.Add(fieldFormat);
                        break;
                    // 17-20 unknown
                    case 17:
                        break;
                    // String format for a field
                    case 21:
                        foundRecord = loadStringFieldFormat(tslvReader);
                        break;
                    // 22-25 unknown

                    // FieldObject
                    case 26:
                        foundRecord = loadFieldObject(tslvReader);
                        break;
                    // TextObject
                    case 27:
                        foundRecord = loadTextObject(tslvReader);
                        break;
                    // SetObject static text
                    case 28:
                        foundRecord = loadStaticText(tslvReader);
                        break;
                    // EOF for SetObject paragraphs
                    case 29:
                        // Null because RecordManager code was not giving us the record and it is the Set object EOF
                        m_CurrentParagraphs = null;
                        break;
                    // Paragraph
                    case 30:
                        foundRecord = loadParagraph(tslvReader);
                        break;
                    // EPFTextLine
                    case 32:
                        foundRecord = loadTextLine(tslvReader);
                        break;
                    // EPFTabStop
                    case 34:
                        foundRecord = loadTabStop(tslvReader);
                        break;
                    // EPFTextElement
                    case 35:
                        foundRecord = loadTextElement(tslvReader);
                        break;
                    // EPFTabElement
                    case 36:
                        foundRecord = loadTabElement(tslvReader);
                        break;
                    // Grid Object
                    case 38:
                        foundRecord = loadGridObject(tslvReader);
                        break;
                    // Graphic Object
                    case 39:
                        foundRecord = loadGraphicObject(tslvReader);
                        break;
                    // Chart object
                    case 40:
                        foundRecord = loadChartObject(tslvReader);
                        break;
                    // BlobField object
                    case 41:
                        foundRecord = loadBlobFieldObject(tslvReader);
                        break;
                    // SubReport object
                    case 42:
                        foundRecord = loadSubReportObject(tslvReader);
                        break;
                    // Line object
                    case 43:
                        foundRecord = loadLineObject(tslvReader);
                        break;
                    // Box object
                    case 44:
                        foundRecord = loadBoxObject(tslvReader);
                        break;
                    // OLE object
                    case 45:
                        // Skipped while inside a flash block (between records 114 and 115).
                        if (!m_inFlashRecord)
                        {
                            foundRecord = loadOleObject(tslvReader);
                        }
                        break;
                    // EPFSectionInstance
                    case 46:
                        // The section instance loads with access to this factory and joins the
                        // current page. It becomes the open section that most instance records use
                        // until record 47.
                        EPFSectionInstance newSectionInstance = new EPFSectionInstance();
                        foundRecord = newSectionInstance.load(tslvReader, this);
                        getCurPageObject().SectionInstances.Add(newSectionInstance);
                        m_CurrentSection = newSectionInstance;
                        break;
                    // EOF SectionInstance
                    case 47:
                        m_CurrentSection = null;
                        break;
                    // FieldObjectInstance
                    case 48:
                        // Field, text, graphic, chart, blob, subreport, OLE, map, placeholder,
                        // flash and embedded subreport instances all go into the open section, so
                        // m_CurrentSection must be set.
                        EPFFieldObjectInstance newFieldInstance = new EPFFieldObjectInstance();
                        foundRecord = newFieldInstance.loadFieldInstance(tslvReader, this);
                        EPFReportObjectInstances curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newFieldInstance);
                        break;
                    // EPFTextObjectInstance
                    case 49:
                        EPFTextObjectInstance newTextInstance = new EPFTextObjectInstance();
                        foundRecord = newTextInstance.loadTextInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newTextInstance);
                        // A text instance opens its paragraphs, so the text records that follow
                        // build its contents until record 50.
                        m_CurrentParagraphs = newTextInstance.Paragraphs;
                        break;
                    // EOF for EPFTextObjectInstance TextObject Paragraphs
                    case 50:
                        m_CurrentParagraphs = null;
                        break;
                    // EPFTextObjectInstance StaticText
                    case 51:
                        // Static text instances are added without opening a paragraph container.
                        EPFTextObjectInstance newStaticTextInstance = new EPFTextObjectInstance();
                        foundRecord = newStaticTextInstance.loadTextInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newStaticTextInstance);
                        break;
                    // EPFGridObjectInstance
                    case 52:
                        EPFGridObjectInstance newGridObjInstance = new EPFGridObjectInstance();
                        foundRecord = newGridObjInstance.load(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newGridObjInstance);
                        // The grid instance becomes the target for row, column, label and
                        // grid-line records and for in-grid items until record 53.
                        m_CurrentGridObjectInstance = newGridObjInstance;
                        break;
                    // EOF for EPFGridObjectInstance Grid Rows/Columns
                    case 53:
                        m_CurrentGridObjectInstance = null;
                        break;
                    // GridRow
                    case 54:
                        // Row (54) and column (55) records share one class and are told apart by
                        // the bool passed to loadGridRowColumnArea.
                        EPFGridRowColumnArea newGridArea = new EPFGridRowColumnArea();
                        foundRecord = newGridArea.loadGridRowColumnArea(tslvReader, true);
                        m_CurrentGridObjectInstance.RowColumnAreas.Add(newGridArea);
                        break;
                    // GridColumn
                    case 55:
                        EPFGridRowColumnArea newGridColArea = new EPFGridRowColumnArea();
                        foundRecord = newGridColArea.loadGridRowColumnArea(tslvReader, false);
                        m_CurrentGridObjectInstance.RowColumnAreas.Add(newGridColArea);
                        break;
                    // GridLabelArea
                    case 56:
                        EPFGridRowColumnLabel newGridLinbel = new EPFGridRowColumnLabel();
                        foundRecord = newGridLinbel.loadGridLabelArea(tslvReader);
                        m_CurrentGridObjectInstance.RowColumnAreas.Add(newGridLinbel);
                        break;
                    case 57:
                        break;
                    // FieldInstanceInGridObject
                    case 58:
                        EPFFieldInstanceInGridObject newFieldInGrid = new EPFFieldInstanceInGridObject();
                        foundRecord = newFieldInGrid.loadFieldinGrid(tslvReader, this);
                        // A field inside a grid is kept only if its converted instance has at
                        // least one text line. It goes to the open grid instance, else to the open
                        // OLAP head, else nowhere.
                        FieldObjectInstance tfObjInst = (FieldObjectInstance)newFieldInGrid.getObjectInstance();
                        if (tfObjInst.TextLines.Count > 0)
                        {
                            if (m_CurrentGridObjectInstance != null)
                                m_CurrentGridObjectInstance.InGridReportObjectInstances.Add(newFieldInGrid);
                            else if (m_CurrentOlapGridSectionHeadInstance != null)
                                m_CurrentOlapGridSectionHeadInstance.InGridReportObjectInstances.Add(newFieldInGrid);
                        }
                        break;
                    // TextInstanceInGridObject
                    case 59:
                        EPFTextInstanceInGridObject newTextInGrid = new EPFTextInstanceInGridObject();
                        foundRecord = newTextInGrid.loadTextinGrid(tslvReader, this);
                        if (m_CurrentGridObjectInstance != null)
                            m_CurrentGridObjectInstance.InGridReportObjectInstances.Add(newTextInGrid);
                        else if (m_CurrentOlapGridSectionHeadInstance != null)
                            m_CurrentOlapGridSectionHeadInstance.InGridReportObjectInstances.Add(newTextInGrid);
                        // The paragraph cursor is set even if the item was not attached to any
                        // container; record 60 clears it.
                        m_CurrentParagraphs = newTextInGrid.Paragraphs;
                        break;
                    // EOF TextInstanceInGridObject TextLines
                    case 60:
                        m_CurrentParagraphs = null;
                        break;
                    // TextInstanceInGridObject - StaticText
                    case 61:
                        EPFTextInstanceInGridObject newStaticTextInGrid = new EPFTextInstanceInGridObject();
                        foundRecord = newStaticTextInGrid.loadTextinGrid(tslvReader, this);
                        if (m_CurrentGridObjectInstance != null)
                            m_CurrentGridObjectInstance.InGridReportObjectInstances.Add(newStaticTextInGrid);
                        else if (m_CurrentOlapGridSectionHeadInstance != null)
                            m_CurrentOlapGridSectionHeadInstance.InGridReportObjectInstances.Add(newStaticTextInGrid);
                         break;
                    // GraphicObjectInstance
                    case 62:
                        EPFGraphicInstance newGraphImgObj = new EPFGraphicInstance();
                        foundRecord = newGraphImgObj.load(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newGraphImgObj);
                        break;
                    // ChartObjectInstance
                    case 63:
                        EPFChartObjectInstance newChartObjInstance = new EPFChartObjectInstance();
                        foundRecord = newChartObjInstance.loadImageInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newChartObjInstance);
                        break;
                    // BlobFieldObjectInstance
                    case 64:
                        EPFBlobFieldObjectInstance newImgFieldInstance = new EPFBlobFieldObjectInstance();
                        foundRecord = newImgFieldInstance.loadImageInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newImgFieldInstance);
                        break;
                    // BlobFieldObjectInstance
                    case 65:
                        EPFBlobFieldObjectInstance newImgFieldInstance2 = new EPFBlobFieldObjectInstance();
                        foundRecord = newImgFieldInstance2.loadImageInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newImgFieldInstance2);
                        break;
                    // SubreportObjectInstance
                    case 66:
                        EPFSubreportObjectInstance newSubRptObject = new EPFSubreportObjectInstance();
                        foundRecord = newSubRptObject.loadSubreportInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newSubRptObject);
                        break;
                    // LineInstance
                    case 67:
                        EPFLineObjectInstance newLineObject = new EPFLineObjectInstance();
                        foundRecord = newLineObject.load(tslvReader, this);
                        // Line and box instances belong to the page rather than to the open
                        // section.
                        getCurPageObject().addLineInstance(newLineObject);
                        break;
                    // BoxInstance
                    case 68:
                        EPFBoxObjectInstance newBoxObject = new EPFBoxObjectInstance();
                        foundRecord = newBoxObject.load(tslvReader, this);
                        getCurPageObject().addBoxInstance(newBoxObject);
                        break;
                    // OleInstance
                    case 69:
                        // Skipped while inside a flash instance block (between records 116 and
                        // 117).
                        if (!m_inFlashInstanceRecord)
                        {
                            EPFOleObjectInstance newOleImgFeildInstance =  new EPFOleObjectInstance();
                            foundRecord = newOleImgFeildInstance.loadImageInstance(tslvReader, this);
                            curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                            curReportObjInstances.Add(newOleImgFeildInstance);
                        }
                        break;
                    // Image - Begin
                    case 70:
                        break;
                    // Image - End
                    case 71:
                        // Image blocks are bracketed by records 70 and 71. Only the end marker
                        // changes state, moving later image records to the next report.
                        m_CurrentImageReportIndex++;
                        break;
                    // DIB Image Object
                    case 72:
                        EPFImage newImage = new EPFImage();
                        // The image is stored under its own Index in the report chosen by the
                        // image counter, and only when its load did not signal a stop.
                        foundRecord = newImage.load(tslvReader, header, ImageFormat.DIBImage);
                        if (!foundRecord)
                            getNthReport(m_CurrentImageReportIndex).addImage(newImage.Index, newImage);
                        break;
                    // JPEG Image Object
                    case 73:
                        EPFImage jpegImage = new EPFImage();
                        foundRecord = jpegImage.load(tslvReader, header, ImageFormat.JPEGImage);
                        if (!foundRecord)
                            getNthReport(m_CurrentImageReportIndex).addImage(jpegImage.Index, jpegImage);
                        break;
                    // 74 - Unknown
                    // 75 - Unknown
                    // TotallerNodeID
                    case 76:
                        foundRecord = loadTotallerNodeID(tslvReader);
                        break;
                    // PNG Image Object
                    case 77:
                        EPFPngImage pngImage = new EPFPngImage();
                        foundRecord = pngImage.load(tslvReader, header, ImageFormat.PNGImage);
                        if (!foundRecord)
                            getNthReport(m_CurrentImageReportIndex).addImage(pngImage.Index, pngImage);
                        break;
                    // MapObject
                    case 78:
                        foundRecord = loadMapObject(tslvReader);
                        break;
                    // MapObjectInstance
                    case 79:
                        EPFMapObjectInstance newMapImgFieldInstance = new EPFMapObjectInstance();
                        foundRecord = newMapImgFieldInstance.loadImageInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newMapImgFieldInstance);
                        break;
                    // OnDemand Subreport
                    case 80:
                        // Embedded SubreportObjectInstance
                        EPFOOPSubreportObjectInstance newEmbeddedRptObject = new EPFOOPSubreportObjectInstance();
                        foundRecord = newEmbeddedRptObject.loadOOPSubreportInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newEmbeddedRptObject);
                        break;
                    // PrinterInfo
                    case 81:
                        m_PrinterInfo = new EPFPrinterInfo();
                        foundRecord = m_PrinterInfo.load(tslvReader);
                        break;
                    // ReportOptions
                    case 82:
                        m_ReportOptions = new EPFReportOptions();
                        foundRecord = m_ReportOptions.load(tslvReader);
                        break;
                    // GridLine Instances
                    case 88:
                        // GridLineInstance
                        EPFGridLineInstance newGridLineInstance = new EPFGridLineInstance();
                        foundRecord = newGridLineInstance.load(tslvReader, this);
                        // Grid line instances need an open grid instance; the grid line styles
                        // they refer to come from record 87.
                        m_CurrentGridObjectInstance.GridLineInstances.Add(newGridLineInstance);
                        break;
                    // GridObjectInstance GridLines
                    case 87:
                        foundRecord = loadGridLine(tslvReader);
                        break;
                    // PlaceHolderObjectInstance
                    case 83:
                        EPFPlaceHolderObjectInstance newPlaceHolderObjectInstance = new EPFPlaceHolderObjectInstance();
                        foundRecord = newPlaceHolderObjectInstance.loadPlaceHolder(tslvReader);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newPlaceHolderObjectInstance);
                        break;
                    // EPFOlapGridSectionHead
                    case 84:
                        foundRecord = loadOlapSectionHeadObject(tslvReader);
                        break;
                    // OlapGridSectionHeadInstance
                    case 85:
                        EPFOlapGridSectionHeadInstance newOlapHeadInst = new EPFOlapGridSectionHeadInstance();
                        foundRecord = newOlapHeadInst.load(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newOlapHeadInst);
                        // The OLAP head instance is added to the section like a grid. It also
                        // opens the fallback container for in-grid items until record 86.
                        m_CurrentOlapGridSectionHeadInstance = newOlapHeadInst;
                        break;
                    // EOF OlapGridSectionHeadInstance
                    case 86:
                        m_CurrentOlapGridSectionHeadInstance = null;
                        break;
                    // 89 unknown in XI
                    case 89:
                        break;
                    // 90 unknown in XI
                    case 90:
                        break;
                    // EPFSectionObject
                    case 91:
                        EPFSectionObject sectionObject = new EPFSectionObject();
                        foundRecord = sectionObject.load(tslvReader);
                        // Section definitions go to the current report, like the other object
                        // definitions.
                        getCurReport().addSectionObject(sectionObject);
                        break;
                    // EPFSectionOptionsInstance
                    case 92:
                        foundRecord = loadSectionOptionsInstance(tslvReader);
                        break;
                    // EPFStyleSheetName
                    case 93:
                        EPFStyleSheetName styleSheetName = new EPFStyleSheetName();
                        foundRecord = styleSheetName.load(tslvReader);
                        m_StyleSheetNames.Add(styleSheetName);
                        break;
                    // ViewContext
                    case 94:
                        m_ViewContext = new EPFViewContext();
                        foundRecord = m_ViewContext.load(tslvReader);
                        break;
                    // TabUnit
                    case 95:
                        // The flag is set before reading, so it stays true even if this tab unit
                        // record stops the load.
                        m_textObjectsUsingTabUnits = true;
                        foundRecord = loadTabUnit(tslvReader);
                        break;
                    case 106:
                        EPFEmfImage emfImg = new EPFEmfImage();
                        foundRecord = emfImg.load(tslvReader, header, ImageFormat.EmfImage);
                        if (!foundRecord)
                        {
                            // EMF images follow the image counter like other images, but use their
                            // own add method.
                            getNthReport(m_CurrentImageReportIndex).addEmfImage(emfImg.Index, emfImg);
                        }
                        break;
                    case 96:
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 104:
                        break;
                    // EPFDebugInfo
                    case 105:
                        m_DebugInfo = new EPFDebugInfo();
                        foundRecord = m_DebugInfo.load(tslvReader);
                        break;
                    //BeginReportPartBookmark - only saved in PageObjectSource.fromEPF
                    case 107:
                        break;
                    //EndReportPartBookmark - only saved in PageObjectSource.fromEPF
                    case 108:
                        break;
                    //FlashObject
                    case 109:
                        foundRecord = loadFlashObject(tslvReader);
                        break;
                    // Flash - Begin
                    case 110:
                        break;
                    // Flash - End
                    case 111:
                        m_CurrentFlashReportIndex++;
                        break;
                    // Flash object instance
                    case 112:
                        EPFFlashObjectInstance newFlashObjInstance = new EPFFlashObjectInstance();
                        foundRecord = newFlashObjInstance.loadFlashInstance(tslvReader, this);
                        curReportObjInstances = m_CurrentSection.ReportObjectInstances;
                        curReportObjInstances.Add(newFlashObjInstance);
                        break;
                    // Swf Image Object
                    case 113:
                        EPFSwfImage swfImage = new EPFSwfImage();
                        foundRecord = swfImage.load(tslvReader, header, ImageFormat.SWFImage);
                        if (!foundRecord)
                            getNthReport(m_CurrentFlashReportIndex).addSWFImage(swfImage.Index, swfImage);
                        break;
                    // Enter OLE Flash object
                    case 114:
                        // Marks the start of flash content, so OLE definition records (45) are
                        // skipped until record 115.
                        m_inFlashRecord = true;
                        break;
                    // Leave OLE Flash object
                    case 115:
                        m_inFlashRecord = false;
                        break;
                    // Enter OLE Flash instance
                    case 116:
                        m_inFlashInstanceRecord = true;
                        break;
                    // Leave OLE Flash instance
                    case 117:
                        m_inFlashInstanceRecord = false;
                        break;
                    // Strings for FieldValueDataContexts
                    case 120:
                        // Each string is appended in file order, even if its read signalled a
                        // stop.
                        string fieldValueDataContext = tslvReader.ReadString(ref foundRecord);
                        m_epfFieldValueDataContexts.Add(fieldValueDataContext);
                        break;
                    // Unknown
                    case 510:
                    case 511:
                    case 512:
                    case 517:
                        break;
                    default:
                        break;
                }

                // Any case that set the flag ends the whole load here with false, and GetPage then
                // returns null.
                if (foundRecord)
                {
                    return false;
                }
            }
        }
    }
}
