/*
 * Finds which report element lies under a point given in page twips: a section, an object inside
 * it, a cell inside a grid or OLAP grid, an embedded hyperlink in a text field, a sort arrow
 * beside a sortable text object, or a page-level line or box. The point is shifted into each
 * container's local coordinates by subtracting that container's offset at every level, from page
 * to section to object to grid. Most searches walk their collections from last to first, so the
 * highest-index match wins. The five-argument index overload does the main search, and the other
 * overloads either wrap it or turn its indexes into instances.
 */
namespace AlraLios.Windows.Forms
{
    using Shared;
    using ReportSource;
    using AlraLios.FenraBex.ViewerObjectModel;
    using System.Collections;

    internal class ReportObjectHitTest {

        /// <summary>
        /// The private constructor blocks instantiation, since every member is static.
        /// </summary>
        private ReportObjectHitTest() {
        }

        /// <summary>
        /// Tests each section's exact bounds. The index search below pads each section's height by
        /// 360, so the two searches can pick different sections near a section's bottom edge. A
        /// null page gives null.
        /// </summary>
        public static SectionInstance GetSectionInstanceFromPoint(TwipPoint position, PageObject page)
        {
            if (page != null)
            {
                SectionInstances sectionInstances = page.SectionInstances;
                for (int secI = sectionInstances.Count-1; secI >= 0; --secI)
                {
                    SectionInstance si = sectionInstances[secI];
                    TwipRect sr = new TwipRect(si.OffsetInPage, si.Size);
                    if (sr.containsPoint(position)) {
                        return si;
                    }
                }
            }
            return null;
        }

        public static ReportObjectInstance GetObjectInstanceFromPoint(TwipPoint position, PageObject page, bool innermost)
        {
            SectionInstance si;
            ReportObjectInstance oi;

            // The object is null when no object was hit, even if a section was found.
            GetSectionObjectInstanceFromPoint(position, page, out si, out oi);

            if (oi == null) {
                return null;
            }

            // Object offsets are relative to their section, so the page point is made
            // section-local. For example, a page point (1000, 5000) in a section at (0, 4000)
            // becomes (1000, 1000).
            TwipPoint l = new TwipPoint(position);
            l.X -= si.OffsetInPage.X;
            l.Y -= si.OffsetInPage.Y;

            // When innermost is false, or when no cell inside the container is hit, the container
            // object itself is returned.
            if (innermost) {
                if (oi is OlapGridObjectInstance) {
                    OlapGridObjectInstance ogoi = (OlapGridObjectInstance)oi;
                    ReportObjectInstance newOi = hitTestInOlap(l, ogoi);
                    if (newOi != null) {
                        return newOi;
                    }
                }

                // This check is also reached when the OLAP search above found nothing.
                if (oi is GridObjectInstance) {
                    GridObjectInstance ggoi = (GridObjectInstance)oi;
                    ReportObjectInstance newOi = hitTestInGrid(l, ggoi);
                    if (newOi != null) {
                        return newOi;
                    }
                }
            }

            return oi;
        }

        public static string GetEmbeddedHyperlinkFromPoint(TwipPoint position,
                                                           PageObject page,
                                                           ReportObjectInstance objectInstance)
        {
            // Only text fields carry embedded hyperlink tags.
            if (!(objectInstance is TextFieldObjectInstance)) {
                return null;
            }

            TextFieldObjectInstance textFOI = objectInstance as TextFieldObjectInstance;

            int sectionIndex;
            int objectIndex;
            SortInfo sortInfo;

            // The section and object indexes are worked out again from the position, because tags
            // are matched by index and not by instance. The position is expected to fall inside a
            // section, because sectionIndex is used directly to index SectionInstances below.
            GetSectionObjectInstanceFromPoint(position, page, out sectionIndex, out objectIndex, out sortInfo);


            ArrayList arrEmbeddedHTMLInfo = page.EmbeddedHTMLTags;

            // Tag rectangles are relative to the text field, so the section offset and the field
            // offset are both subtracted. For example, page point (3000, 6000), section at (0,
            // 5000) and field at (2000, 500) give (1000, 500).
            TwipPoint tp = new TwipPoint(position);
            tp.X -= page.SectionInstances[sectionIndex].OffsetInPage.X +
                    textFOI.Offset.X;
            tp.Y -= page.SectionInstances[sectionIndex].OffsetInPage.Y +
                    textFOI.Offset.Y;

            // The first tag matching the section, the object index and the point is returned.
            foreach (EmbeddedHTMLTag tag in arrEmbeddedHTMLInfo) {
                if (tag.Section == sectionIndex &&
                    tag.ObjectIndex == objectIndex &&
                    tag.Rect.containsPoint(tp)) {
                    return tag.Hyperlink;
                }
            }

            return null;
        }

        /// <summary>
        /// Wraps the main search and drops the sort information.
        /// </summary>
        public static void GetSectionObjectInstanceFromPoint(TwipPoint position, PageObject page,
            out int sectionInstanceIndex, out int objectInstanceIndex)
        {
            SortInfo sortInfo;
            GetSectionObjectInstanceFromPoint(position, page,
                out sectionInstanceIndex, out objectInstanceIndex, out sortInfo);
        }

        public static void GetSectionObjectInstanceFromPoint(TwipPoint position, PageObject page,
            out int sectionInstanceIndex, out int objectInstanceIndex, out SortInfo sortInfo)
        {
            // -1 means no section contained the point. The object index is set on every exit path.
            sectionInstanceIndex = -1;

            if (page != null) {
                SectionInstances sectionInstances = page.SectionInstances;
                for (int secI = sectionInstances.Count-1; secI >= 0; --secI)
                {
                    SectionInstance si = sectionInstances[secI];
                    // The height is padded by 360 twips. The sort area of a text object is 360
                    // twips tall from the object's top, so this lets a point still reach that area
                    // when the object sits near the section's bottom edge.
                    TwipRect sr = new TwipRect(si.OffsetInPage, new TwipSize(si.Size.Width, si.Size.Height + 360));
                    if (sr.containsPoint(position)) {
                        // Keeps the first section found, the highest-index one, as the answer when
                        // no object is hit. Padded sections can overlap, so a lower-index section
                        // that contains an object hit replaces it.
                        if (sectionInstanceIndex < 0) {
                            sectionInstanceIndex = secI;
                        }
                        TwipPoint l = new TwipPoint(position);
                        l.X -= si.OffsetInPage.X;
                        l.Y -= si.OffsetInPage.Y;
                        ReportObjectInstances reportObjectInstances = si.ReportObjectInstances;
                        // For each object, its body is tested before its sort area. Searching
                        // stops at the first hit.
                        for (int rptI = reportObjectInstances.Count-1; rptI >= 0; --rptI)
                        {
                            ReportObjectInstance roi = reportObjectInstances[rptI];
                            TwipRect rr = new TwipRect(roi.Offset, roi.Size);
                            if (rr.containsPoint(l)) {
                                sectionInstanceIndex = secI;
                                objectInstanceIndex = rptI;
                                sortInfo = null;
                                return;
                            }
                            // The sort area is a strip 240 twips wide and 360 tall, placed just
                            // right of the text object and aligned with its top.
                            TextObjectInstance toi = roi as TextObjectInstance;
                            if (toi != null && SharedUtils.IsSortable(toi))
                            {
                                TwipRect ar = new TwipRect(toi.Offset.X + toi.Size.Width,
                                    toi.Offset.Y,
                                    toi.Offset.X + toi.Size.Width + 240,
                                    toi.Offset.Y + 360);
                                if (ar.containsPoint(l)) {
                                    sectionInstanceIndex = secI;
                                    objectInstanceIndex = rptI;
                                    sortInfo = new SortInfo();
                                    sortInfo.GroupNumber = toi.SortGroupNumber;
                                    sortInfo.SortFieldName = toi.SortFieldFormulaName;
                                    // The upper 180 twips mean descending and the lower part means
                                    // ascending. For example, with the object's top at 1000,
                                    // Y=1100 gives descending and Y=1250 gives ascending.
                                    sortInfo.SortDirection = l.Y < toi.Offset.Y + 180 ?
                                        SortDirection.DescendingOrder : SortDirection.AscendingOrder;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no object or sort area was hit. The section index may still be set
            // here.
            objectInstanceIndex = -1;
            sortInfo = null;
        }

        /// <summary>
        /// Turns the indexes into instances. The section is null only when no section matched, and
        /// the instance is null whenever the object index is -1.
        /// </summary>
        public static void GetSectionObjectInstanceFromPoint(TwipPoint position, PageObject page,
            out SectionInstance section, out ReportObjectInstance instance, out SortInfo sortInfo)
        {
            int sectionIndex, objectIndex;
            GetSectionObjectInstanceFromPoint(position, page, out sectionIndex, out objectIndex, out sortInfo);
            if (sectionIndex < 0) {
                section = null;
                instance = null;
            } else if (objectIndex < 0) {
                section = page.SectionInstances[sectionIndex];
                instance = null;
            } else {
                section = page.SectionInstances[sectionIndex];
                instance = section.ReportObjectInstances[objectIndex];
            }
        }

        /// <summary>
        /// Wraps the instance overload and drops the sort information.
        /// </summary>
        public static void GetSectionObjectInstanceFromPoint(TwipPoint position, PageObject page,
            out SectionInstance section, out ReportObjectInstance instance)
        {
            SortInfo sortInfo;
            GetSectionObjectInstanceFromPoint(position, page,
                out section, out instance, out sortInfo);
        }

        /// <summary>
        /// Walks sections and objects forward and returns one {sectionIndex, objectIndex} pair for
        /// each object that intersects the range. It returns an empty array when none do.
        /// </summary>
        internal static int[][] GetObjectInstancesFromRectangle(TwipRect range, PageObject page) {
            ArrayList collection = new ArrayList();
            SectionInstances sectionInstances = page.SectionInstances;
            for (int secI = 0; secI < sectionInstances.Count; ++secI)
            {
                SectionInstance si = sectionInstances[secI];
                // The range keeps its size but moves into section-local coordinates. For example,
                // a range at (500, 4500) in a section at (0, 4000) starts at (500, 500).
                TwipPoint o = new TwipPoint(range.left - si.OffsetInPage.X, range.top - si.OffsetInPage.Y);
                TwipRect l = new TwipRect(o, range.getSize());
                ReportObjectInstances reportObjectInstances = si.ReportObjectInstances;
                for (int rptI = 0; rptI < reportObjectInstances.Count; ++rptI)
                {
                    ReportObjectInstance roi = reportObjectInstances[rptI];
                    TwipRect rr = new TwipRect(roi.Offset, roi.Size);
                    if (l.intersectsWith(rr)) collection.Add(new int[] {secI, rptI});
                }
            }
            return (int[][])collection.ToArray(typeof(int[]));
        }

        /// <summary>
        /// pt is section-local. The section head is tested first, and the grid is searched only
        /// when the point is outside the head.
        /// </summary>
        private static ReportObjectInstance hitTestInOlap(
            TwipPoint pt, OlapGridObjectInstance olapInstance)
        {
            TwipPoint offsetPoint = new TwipPoint(pt);
            offsetPoint.X -= olapInstance.Offset.X;
            offsetPoint.Y -= olapInstance.Offset.Y;

            OlapGridSectionHeadInstance olapSectionHead = olapInstance.OlapSectionHead;
            TwipRect sectionHeadRect = new TwipRect(olapSectionHead.Offset, olapSectionHead.Size);
            if (sectionHeadRect.containsPoint(offsetPoint)) {
                TwipPoint sectionHeadPoint = new TwipPoint(offsetPoint);
                sectionHeadPoint.X -= olapSectionHead.Offset.X;
                sectionHeadPoint.Y -= olapSectionHead.Offset.Y;

                ReportObjectInstances instances = olapSectionHead.ReportObjectInstances;
                for (int rptI = instances.Count-1; rptI >= 0; --rptI) {
                    ReportObjectInstance roi = instances[rptI];
                    TwipRect rr = new TwipRect(roi.Offset, roi.Size);
                    if (rr.containsPoint(sectionHeadPoint))
                        return roi;
                }
                // A point inside the head that hits no head object returns null without checking
                // the grid.
                return null;
            } else {
                GridObjectInstance gridInstance = olapInstance.GridObjectInstance;
                TwipRect gridRect = new TwipRect(gridInstance.Offset, gridInstance.Size);
                if (gridRect.containsPoint(offsetPoint)) {
                    // Passes the OLAP-local point, because hitTestInGrid subtracts the grid's own
                    // offset.
                    return hitTestInGrid(offsetPoint, gridInstance);
                }
            }
            return null;
        }

        /// <summary>
        /// pt is in the coordinates of the grid's parent, and the grid offset is removed here. The
        /// last cell containing the point wins, and null means no cell was hit.
        /// </summary>
        internal static ReportObjectInstance hitTestInGrid(
            TwipPoint pt, GridObjectInstance gridInstance)
        {
            TwipPoint gridPoint = new TwipPoint(pt);
            gridPoint.X -= gridInstance.Offset.X;
            gridPoint.Y -= gridInstance.Offset.Y;
            ReportObjectInstances instances = gridInstance.ReportObjectInstances;
            for (int rptI = instances.Count-1; rptI >= 0; --rptI) {
                ReportObjectInstance roi = instances[rptI];
                TwipRect rr = new TwipRect(roi.Offset, roi.Size);
                if (rr.containsPoint(gridPoint))
                    return roi;
            }
            return null;
        }

        /// <summary>
        /// Lines and boxes are tested against the raw page point, with no section offset removed.
        /// The line's bounding rectangle runs from TopLeft to BottomRight.
        /// </summary>
        internal static LineObjectInstance GetLineObject(TwipPoint position, PageObject page)
        {
            for (int i = page.lineInstancesN-1; i >= 0 ; --i) {
                LineObjectInstance loi = page.getLineObjectInstance(i);
                TwipRect lr = new TwipRect(loi.TopLeft, loi.BottomRight);
                if (lr.containsPoint(position)) return loi;
            }

            return null;
        }

        /// <summary>
        /// Searches boxes from last to first, so the highest-index box containing the page point is
        /// returned.
        /// </summary>
        internal static BoxObjectInstance GetBoxObject(TwipPoint position, PageObject page)
        {
            for (int i = page.boxInstancesN-1; i >= 0; --i) {
                BoxObjectInstance boi = page.getBoxObjectInstance(i);
                TwipRect br = new TwipRect(boi.Offset, boi.Size);
                if (br.containsPoint(position)) return boi;
            }

            return null;
        }
    }
}
