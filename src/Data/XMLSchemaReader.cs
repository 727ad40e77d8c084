/*
 * Exposes an XSD as tables and columns through three wrapper classes. Initialize converts the
 * schema text into a DataSet via SchemaCollectionUtils, which also fills schemaInfo; the reader
 * then hands out table wrappers that carry a DataSet table and the parsed schema list. Table
 * wrappers move along the DataSet's relations, following only the first parent relation, and
 * resolve a table's XML namespace by matching its ancestor chain against nested elements in the
 * schemas. Field wrappers turn DataColumn metadata into OleDb type codes and the interface's
 * mapping enum.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Collections;
using System.Xml;
using System.Xml.Schema;

namespace AlraLios.Data
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None),
		Guid("4A06F2B5-8B96-4081-93E3-540EADB9AC35")]
	public class XMLSchemaReader : IXMLSchemaReader
	{
		private DataSet  dataset;
		private DataTableCollection dataTables;
        private AdoDotNetInterop.InternalXmlSchemaInfo schemaInfo;
		public XMLSchemaReader()
		{
		}	
		public virtual void   Initialize(String xsd)
        {
            // If the first call yields no DataSet, dataTables stays null, so GetNumOfTables
            // returns 0 and GetTable returns null.
            dataset = AlraLios.Data.AdoDotNetInterop.SchemaCollectionUtils.ConvertXmlSchemaCollectionToDataSet(xsd, out schemaInfo);
			if (dataset != null)
            {
                dataTables = dataset.Tables;
            }
        }
		public virtual int GetNumOfTables()
		{
			if (dataTables==null) return 0;
            return dataTables.Count;
        }
		public virtual IXMLSchemaReaderTableInfo GetTable(int index)
		{
			if (dataTables==null) return null;
			XMLSchemaReaderTableInfo table = new XMLSchemaReaderTableInfo(dataTables[index]);
            // Without the schema list a table wrapper falls back to DataTable.Namespace, so the
            // list is passed to each wrapper handed out.
            table.SetSchemaHashtable(schemaInfo.SchemaList);
            return table;
        }
		public virtual int  GetNumOfFields(IXMLSchemaReaderTableInfo table)
		{
			// The table is looked up again by name in this reader's DataSet, so the wrapper only
			// has to supply a name that exists there.
			return dataTables[table.GetName()].Columns.Count;
		}
		public virtual IXMLSchemaReaderFieldInfo GetField(IXMLSchemaReaderTableInfo table,int index)
		{
			return new XMLSchemaReaderFieldInfo(dataTables[table.GetName()].Columns[index]);
		}
	}

	[ComVisible(false)]
	public class XMLSchemaReaderTableInfo : IXMLSchemaReaderTableInfo
	{
        private ArrayList schemaList;
		/// <summary>
		/// The parameterless constructor leaves an empty, unnamed table rather than null.
		/// </summary>
		private DataTable dataTable = new DataTable();
		public XMLSchemaReaderTableInfo()
		{
		}
		public XMLSchemaReaderTableInfo(DataTable dataTable_)
		{
			dataTable = dataTable_;
		}
        public void SetSchemaHashtable(ArrayList schemaHash)
        {
            schemaList = schemaHash;
        }
        private String getNamespace()
        {
            // No schema list means no element matching, only the DataSet's own namespace.
            if (schemaList == null)
                return dataTable.Namespace;
            // The first schema in list order that yields a match wins.
            for (int i = 0; i < schemaList.Count; i++)
            {
                XmlSchema tempSchema = (XmlSchema)schemaList[i];
                String tabNamesapce = GetTableNamespaceInSchema(dataTable, tempSchema);
                if (tabNamesapce != null)
                    return tabNamesapce;
            }
            return dataTable.Namespace;
        }
        /// <summary>
        /// Returns the target namespace of the schema, or of a referenced element or named type,
        /// under which the table's ancestor chain appears as nested elements; null if none matches.
        /// </summary>
        private String GetTableNamespaceInSchema(DataTable table, XmlSchema schema)
        {
            // Get node depth in a dependency xml, because its schema requires an order and references. 
            // Ex: The regular tab2's depth in a dependency xml is 3. parent tab1 depth is 2, and dependencyCustomers depth is 1
            ArrayList tabNameList = new ArrayList();
            DataTable parentTable = null;
            // Only the first parent relation is followed here and in the rest of this class, so a
            // table with several parents is resolved along one chain.
            if (table.ParentRelations.Count > 0)
                parentTable = table.ParentRelations[0].ParentTable;
            else
                parentTable = null;
            // The list runs leaf first, root last, and IsTableFromSchemaElement reads it from the
            // end: [tab2, tab1, dependencyCustomers] is matched as dependencyCustomers at depth 0,
            // tab1 at 1 and tab2 at 2.
            tabNameList.Add(table.TableName);
            while (parentTable != null)
            {
                tabNameList.Add(parentTable.TableName);
                if (parentTable.ParentRelations.Count > 0)
                {
                    parentTable = parentTable.ParentRelations[0].ParentTable;
                }
                else
                    break;
            }
            // Only top-level elements start a match; each gets a fresh one-slot list seeded with
            // this schema's target namespace, which a ref or named type found in another schema
            // overwrites.
            for (int i = 0; i < schema.Items.Count; i++)
            {
                XmlSchemaElement ele = schema.Items[i] as XmlSchemaElement;
                if (ele != null)
                {
                    ArrayList namespaceArray = new ArrayList(1);
                    namespaceArray.Add(schema.TargetNamespace);
                    if (IsTableFromSchemaElement(0, tabNameList, ele, namespaceArray))
                        return (String)namespaceArray[0];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first global type with that local name across all schemas, ignoring
        /// namespace, and records its schema's target namespace in slot 0. Only reached when
        /// schemaList is set, since getNamespace returns early otherwise.
        /// </summary>
        private XmlSchemaType GetTypeInSchema(String name, ArrayList namespaceArray)
        {
            for (int i = 0; i < schemaList.Count; i++)
            {
                XmlSchema tempSchema = (XmlSchema)schemaList[i];
                for (int m = 0; m < tempSchema.Items.Count; m++)
                {
                    XmlSchemaType sType = tempSchema.Items[m] as XmlSchemaType;
                    if (sType != null)
                    {
                        if (sType.Name == name)
                        {
                            namespaceArray[0] = tempSchema.TargetNamespace;
                            return sType;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Resolves an element reference by local name only, taking the first match across the
        /// schema list and recording its schema's target namespace.
        /// </summary>
        private XmlSchemaElement GetRootElementInSchema(XmlQualifiedName name, ArrayList namespaceArray)
        {
            for (int i = 0; i < schemaList.Count; i++)
            {
                XmlSchema tempSchema = (XmlSchema)schemaList[i];
                for (int m = 0; m < tempSchema.Items.Count; m++)
                {
                    XmlSchemaElement ele = tempSchema.Items[m] as XmlSchemaElement;
                    if (ele != null && ele.Name == name.Name)
                    {
                        namespaceArray[0] = tempSchema.TargetNamespace;
                        return ele;
                    }
                }
            }
            return null;
        }
        private bool IsTableFromSchemaElement(int depth, ArrayList tabNameList, XmlSchemaElement schemaElement, ArrayList namespaceArray)
        {
            // Depth 0 reads the last entry, the topmost ancestor; each nested level moves one step
            // toward the table itself.
            String tabName = (String)tabNameList[tabNameList.Count - 1 - depth];
            XmlSchemaType sType = null;
            // A named element must match the table name at this depth; a match at the last level
            // ends the search with success.
            if (schemaElement.Name != null)
            {
                if (tabName != schemaElement.Name)
                    return false;
                else if (depth + 1 == tabNameList.Count)
                    return true;
            }
            else if (schemaElement.RefName != null)
            {
                if (tabName != schemaElement.RefName.Name)
                    return false;
                // The reference is swapped for the global element it points to, so that element's
                // type is inspected below.
                schemaElement = GetRootElementInSchema(schemaElement.RefName, namespaceArray);
                if (depth + 1 == tabNameList.Count)
                    return true;
            }
            // An inline anonymous type is used first, otherwise the named global type is looked
            // up.
            if (schemaElement.SchemaType != null)
            {
                sType = schemaElement.SchemaType;
            }
            else
            {
                sType = GetTypeInSchema(schemaElement.SchemaTypeName.Name, namespaceArray);
            }
            // Only complex types whose content is a complexContent restriction wrapping a sequence
            // are descended into; anything else ends this branch.
            sType = sType as XmlSchemaComplexType;
            if (sType == null)
                return false;
            XmlSchemaComplexContent cc = ((XmlSchemaComplexType)sType).ContentModel as XmlSchemaComplexContent;
            if (cc == null)
                return false;
            XmlSchemaComplexContentRestriction restriction = cc.Content as XmlSchemaComplexContentRestriction;
            if (restriction == null)
                return false;
            XmlSchemaSequence sequence = restriction.Particle as XmlSchemaSequence;
            if (sequence == null)
                return false;
            // Each element of the sequence is tried at the next depth; the first full match
            // returns true and leaves its namespace in slot 0.
            depth++;
            for (int i = 0; i < sequence.Items.Count; i++)
            {
                int newDepth = depth;
                XmlSchemaElement subSchemaElement = sequence.Items[i] as XmlSchemaElement;
                if (subSchemaElement != null)
                    if (IsTableFromSchemaElement(newDepth, tabNameList, subSchemaElement, namespaceArray))
                        return true;
            }
            return false;
        }


        // Interface functions
		public virtual String GetName()
		{
			return dataTable.TableName;
		}
        public virtual String GetDisplayName()
		{
			// Returns the DataTable's DisplayExpression, not its name.
			return dataTable.DisplayExpression;
		}
		public virtual String GetFullName()
		{
			// Each ancestor along first parent relations is prepended, so tab2 under tab1 under
			// dependencyCustomers gives dependencyCustomers/tab1/tab2.
			String fullName = dataTable.TableName;
			DataTable parentRelation = dataTable;	
			while (parentRelation.ParentRelations.Count>0 ) 
			{
				parentRelation = parentRelation.ParentRelations[0].ParentTable;
				fullName="/"+fullName;
				fullName = parentRelation.TableName+fullName;
			}
			return fullName;
		}
        public virtual IXMLSchemaReaderTableInfo GetParentTable()
		{
			XMLSchemaReaderTableInfo parentTable =null;
			if (dataTable.ParentRelations.Count < 1) return parentTable;
			parentTable = new XMLSchemaReaderTableInfo(dataTable.ParentRelations[0].ParentTable);
            // Passing the schema list on keeps namespace resolution working for tables reached by
            // navigation.
            parentTable.SetSchemaHashtable(schemaList);
			return parentTable;
		}
        public virtual int GetNumOfChildren()
		{
			return dataTable.ChildRelations.Count;	
		}
        public virtual IXMLSchemaReaderTableInfo GetChildTable(int index)
		{
			XMLSchemaReaderTableInfo childTable =null;
			// No child relations gives null; otherwise the index goes straight to ChildRelations.
			if (dataTable.ChildRelations.Count < 1) return childTable;
			childTable = new XMLSchemaReaderTableInfo(dataTable.ChildRelations[index].ChildTable);
            childTable.SetSchemaHashtable(schemaList);
			return childTable;
		}
        public virtual int GetNumOfFields()
        {
            return dataTable.Columns.Count;
        }
        public virtual IXMLSchemaReaderFieldInfo GetField(int index)
        {
            // Out-of-range indexes return null instead of reaching the column collection.
            if ((index < 0) || (index >= dataTable.Columns.Count))
            {
                return null;
            }
            return new XMLSchemaReaderFieldInfo(dataTable.Columns[index]);
        }
		public virtual String GetXMLNameSpace()
		{
            return getNamespace();
		}
	}

	[ComVisible(false)]
	public class XMLSchemaReaderFieldInfo : IXMLSchemaReaderFieldInfo
	{
		private DataColumn dataColumn = new DataColumn();
		public XMLSchemaReaderFieldInfo()
		{
		}
		public XMLSchemaReaderFieldInfo(DataColumn dataColumn_)
		{
			dataColumn = dataColumn_;
		}
		public virtual String GetName() 
		{
			return dataColumn.ColumnName;
		}
        public virtual String GetDisplayName()
        {
            return dataColumn.Caption;
        }
        public virtual int GetDataType() 
		{
			// The code comes from the column's .NET type through AdoPlus2OleDbTypeConvertor.
			return (int)AdoPlus2OleDbTypeConvertor.GetOleDbType(dataColumn.DataType);
		}
		public virtual ColumnMappingType GetColumnMapping()
		{
			ColumnMappingType mappingType;
			// Any MappingType value not listed in the switch stays Unknown.
			mappingType  = ColumnMappingType.Unknown;
			switch (dataColumn.ColumnMapping)
			{
				case MappingType.Attribute:
					mappingType = ColumnMappingType.Attribute;
					break;
				case MappingType.Element:
					mappingType = ColumnMappingType.Element;
					break;
				case MappingType.Hidden:
					mappingType = ColumnMappingType.Hidden;
					break;
				case MappingType.SimpleContent:
					mappingType = ColumnMappingType.SimpleContent;
					break;
			}
			return mappingType;
		}
		public virtual int GetMaxLength()
		{
			return dataColumn.MaxLength;
		}
	}
}
