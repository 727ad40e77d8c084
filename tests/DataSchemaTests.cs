/*
 * Checks the schema readers. XMLSchemaReader turns a DataSet-style XSD into tables and their
 * fields. UDTSchemaReader finds a type by name in an assembly and reports its properties as child
 * fields. Each test builds its own reader and calls Initialize with the schema text before asking
 * for counts, or for tables and fields by zero-based index.
 */
using AlraLios.Data;
using Xunit;

namespace AlraLios.Tests
{
    public class DataSchemaTests
    {
        /// <summary>
        /// A DataSet schema with a target namespace, holding one Customer table with two optional
        /// elements and an Id attribute.
        /// </summary>
        const string Xsd = @"<xs:schema id=""Sales"" targetNamespace=""urn:sales"" xmlns=""urn:sales"" elementFormDefault=""qualified"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" xmlns:msdata=""urn:schemas-microsoft-com:xml-msdata"">
  <xs:element name=""Sales"" msdata:IsDataSet=""true"">
    <xs:complexType><xs:choice maxOccurs=""unbounded"">
      <xs:element name=""Customer"">
        <xs:complexType><xs:sequence>
          <xs:element name=""Name"" type=""xs:string"" minOccurs=""0"" />
          <xs:element name=""Credit"" type=""xs:decimal"" minOccurs=""0"" />
        </xs:sequence><xs:attribute name=""Id"" type=""xs:int"" /></xs:complexType>
      </xs:element>
    </xs:choice></xs:complexType>
  </xs:element>
</xs:schema>";

        [Fact]
        public void ReadsTablesAndFieldsOfADataSetSchema()
        {
            var reader = new XMLSchemaReader();
            reader.Initialize(Xsd);

            Assert.Equal(1, reader.GetNumOfTables());
            IXMLSchemaReaderTableInfo table = reader.GetTable(0);
            Assert.Equal("Customer", table.GetName());
            // Three fields: the two elements and the attribute. The next asserts show that the
            // attribute is listed first, at index 0, and the elements follow it.
            Assert.Equal(3, reader.GetNumOfFields(table));
            Assert.Equal("Id", reader.GetField(table, 0).GetName());
            Assert.Equal(ColumnMappingType.Attribute, reader.GetField(table, 0).GetColumnMapping());
            Assert.Equal(ColumnMappingType.Element, reader.GetField(table, 1).GetColumnMapping());
        }

        [Fact]
        public void ReadsTheTablesOfADataSetSchemaWithoutANamespace()
        {
            // The schema here comes from DataSet.GetXmlSchema itself and has no target namespace,
            // so this checks that the reader handles that case too.
            var data = new System.Data.DataSet("Lager");
            data.Tables.Add("Artikel").Columns.Add("Bezeichnung");
            var reader = new XMLSchemaReader();
            reader.Initialize(data.GetXmlSchema());

            Assert.Equal(1, reader.GetNumOfTables());
            Assert.Equal("Bezeichnung", reader.GetField(reader.GetTable(0), 0).GetName());
        }

        [Fact]
        public void AUserDefinedTypeIsFoundInItsAssemblyAndListsItsProperties()
        {
            IUDTFieldInfo field = new UDTSchemaReader().GetUDTFieldInfo("Location", "System.Drawing.Point", 8, typeof(System.Drawing.Point).Assembly.FullName);

            // For Point the reader reports this data type number and three child fields, matching
            // Point's three public properties: X, Y and IsEmpty.
            Assert.Equal(132, field.GetDataType());
            Assert.Equal(3, field.GetNumOfChildFields());
        }

        [Fact]
        public void SchemaThatIsNoXmlGivesNoTables()
        {
            var reader = new XMLSchemaReader();
            // Text that is not XML does not throw; the reader just reports no tables.
            reader.Initialize("not a schema");

            Assert.Equal(0, reader.GetNumOfTables());
        }
    }
}
