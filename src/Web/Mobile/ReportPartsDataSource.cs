namespace AlraLios.Web.Mobile
{
    using System;
    using System.Text;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;

    using AlraLios.FenraBex.ViewerObjectModel;
    using AlraLios.Shared;

    /// <summary>
    ///     wrapper of collections of strongly typed objects
    /// </summary>
    public class ReportPartsDataSource : IEnumerable
    {
        /// <summary>
        /// Placed between object texts when several are combined into one column, for example "A,
        /// B".
        /// </summary>
        private String sDataSeparator = ", ";
        private ArrayList dataSourceObject = null;
        private ArrayList columnHeadings = new ArrayList();
        private ArrayList fieldNames = new ArrayList();

        /// <summary>
        ///     Default constructor 
        /// </summary>
        public ReportPartsDataSource() { }

        /// <summary>
        /// Throws until ProduceData has run, because the list is created there.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            return dataSourceObject.GetEnumerator();
        }

        /// <summary>
        ///     read only
        /// </summary>
        public ArrayList ColumnHeadings
        {
            get { return this.columnHeadings; }
        }

        /// <summary>
        ///     read only
        /// </summary>
        public ArrayList FieldNames
        {
            get { return this.fieldNames; }
        }

        /// <summary>
        ///     this method produces data for the actual data grid (third part of the table in the page)
        ///     for easier reference, it is called data in real scenario we refer to the executable data as data with data
        ///     source
        /// </summary>
        /// <param name="page">this is the page object to view, it is not necessary the complete page of PageObject</param>
        /// <param name="iMaxColumns">maximum number of column to display</param>
        /// <param name="bIsDisplayHeadings">whether to display header fiels (first two parts of ths table on the page)</param>
        public void ProduceData(PageObject page, int iMaxColumns, bool bIsDisplayHeadings)
        {
            // Index of the section whose object names become the field names: the first section,
            // or the second when the first one holds the headings.
            int theSubRow = 0;

            if (bIsDisplayHeadings == true)
                theSubRow = 1;

            // this holds all report objects
            dataSourceObject = new ArrayList();

            // the section instances in the PageObject usually only has one report object (one section instance for each rows)
            SectionInstances sectionInstances = page.SectionInstances;

            for (int i = 0; i < sectionInstances.Count; i++)
            {
                SectionInstance section = sectionInstances[i];

                // retrieve all DataSourceField in this section (all fields in a section)
                ReportObjectInstances reportObjectInstances = section.ReportObjectInstances;

                // Index of the row that collects this section's objects; each section starts a new
                // row with its first accepted object, and every later object is merged into it.
                int iCurrentOriginalPreviousIndex = -1;

                for (int j = 0; j < reportObjectInstances.Count; j++)
                {  // For each object instance

                    ReportObjectInstance reportObject = reportObjectInstances[j];

                    // used to build DataSet to bind the data in datatable to the datagrid
                    if ((iMaxColumns > 1) && (i == theSubRow))
                    {
                        // store "column fields" in the <FooterRowTemplate/> of TemplateColumn
                        string fieldName = reportObject.ObjectName;
                        this.fieldNames.Add(fieldName);
                    }

                    //
                    // key part
                    //

                    // For the first section, which needs to be handled slightly differently if one column display is to be used
                    // When one column display is NOT used, it's EXACTLY THE SAME as the FIRST IF, EXCEPT we're adding these values
                    // in COLUMN HEADINGS, instead of actual data, because then we bind to it using TemplateColumn's HeaderTemplate..
                    if ((i == 0) && (bIsDisplayHeadings == true))
                    {
                        // store "column headings" in the <HeaderRowTemplate></HeaderRowTemplate> of TemplateColumn
                        // we need to get the value here to avoid timing issues (asking later w/ null object)
                        string columnHeading = reportObject.getObjectText();
                        this.columnHeadings.Add(columnHeading);
                    }
                    else
                    {
                        // acutal data, need for data grid data source
                        if (reportObject.Kind == ReportObjectInstanceKind.FieldObjectInstance 
                            || reportObject.Kind == ReportObjectInstanceKind.NumericFieldObjectInstance
                            || reportObject.Kind == ReportObjectInstanceKind.TextFieldObjectInstance
                            || reportObject.Kind == ReportObjectInstanceKind.TextObjectInstance)
                        {
                            if (iCurrentOriginalPreviousIndex < 0)
                                iCurrentOriginalPreviousIndex = this.AddNewObject(reportObject);
                            else
                            {
                                ReportPartsDataItem item = (ReportPartsDataItem)dataSourceObject[iCurrentOriginalPreviousIndex];
                                // A setting of zero or below also merges text into one column, but
                                // the final formatting pass runs only for exactly one.
                                if (iMaxColumns <= 1)
                                    this.DataConcate(item, reportObject);
                                else
                                    this.DataSetUp(item, reportObject);
                            }
                        }
                    }
                }
            }

            // Rows whose Data stayed empty, for example a section with a single object, keep their
            // plain title.
            if (iMaxColumns == 1)
                DataConcateFinalPass();
        }

        /// <summary>
        ///     conbine data into one column
        /// </summary>
        private void DataConcateFinalPass()
        {
            for (int i = 0; i < dataSourceObject.Count; i++)
            {
                ReportPartsDataItem item = (ReportPartsDataItem)dataSourceObject[i];
                if ((item.Data != null) && (item.Data.Length > 0))
                {
                    // the final step
                    string SingleFormat = ViewerResources.GetFormatString(ViewerResources.OneColumnDisplayFormatKey);
                    // For example a title "Name" and data "A, B" are joined through the localized
                    // one column format.
                    item.Title = string.Format(SingleFormat, item.Title, item.Data);
                }
            }
        }

        /// <summary>
        /// add new object to the collection of objects
        /// </summary>
        /// <param name="obj">newObject</param>
        /// <returns>int index</returns>
        private int AddNewObject(ReportObjectInstance obj)
        {
            ReportPartsDataItem ds = new ReportPartsDataItem(obj);
            // ArrayList.Add returns the index of the new item, which the caller keeps as the row
            // index.
            return dataSourceObject.Add(ds);
        }

        /// <summary>
        ///     concate data
        /// </summary>
        /// <param name="target">ReportPartsDataItem instance</param>
        /// <param name="reportobject">ReportObjectInstance</param>
        private void DataConcate(ReportPartsDataItem target, ReportObjectInstance reportobject)
        {
            StringBuilder strBuilder = new StringBuilder(target.Data);
            // No separator before the first text, so a row with two extra objects reads "X, Y"
            // with no leading comma.
            if ((target.Data != null) && (target.Data.Length > 0))
                strBuilder.Append(sDataSeparator);

            strBuilder.Append(reportobject.getObjectText());
            target.Data = strBuilder.ToString();
        }

        /// <summary>
        ///     for maxcolumn setting greater than one
        /// </summary>
        /// <param name="target">ReportPartsDataItem instance</param>
        /// <param name="reportobject">ReportObjectInstance</param>
        private void DataSetUp(ReportPartsDataItem target, ReportObjectInstance reportobject)
        {
            string strObjName = reportobject.ObjectName;
            string strData = reportobject.getObjectText();
            // A repeated object name overwrites the earlier value instead of adding a second one
            // under the same key.
            if (target.OtherData[strObjName] != null)
                target.OtherData[strObjName] = strData;
            else
                target.OtherData.Add(strObjName, strData);
        }
    }
}
