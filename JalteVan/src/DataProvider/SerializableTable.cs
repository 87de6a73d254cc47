/*
 * Holds the fixed element and attribute names used in the XML that describes a data provider and
 * its tables, schema row, data rows and columns. Changing a value changes the names in the written
 * XML.
 */
namespace JalteVan.DataProvider
{
    /// <summary>
    /// Element and attribute names of the XML that <see cref="DataProviderSerializer"/> writes for the provider and its tables.
    /// </summary>
    internal static class SerializableTable
    {
        public const string cROOT = "DataProvider";
        public const string cSUPPORTS_ANY_BASE_TABLE = "SupportsAnyBaseTable";
        public const string cTABLES = "Tables";
        public const string cTABLE = "Table";
        /// <summary>
        /// Table names and column names both use the text Name, so the enclosing element is what
        /// tells them apart.
        /// </summary>
        public const string cTABLE_NAME = "Name";
        /// <summary>
        /// The constant names and their texts differ here: cSUPPORTS_SORTING holds
        /// SupportsAdvancedSorting and cSUPPORTS_SORTDESCR holds SupportsSorting, so match on the
        /// texts.
        /// </summary>
        public const string cSUPPORTS_SORTING = "SupportsAdvancedSorting";
        public const string cSUPPORTS_ROWCOUNT = "SupportsCount";
        public const string cSUPPORTS_FILTER = "SupportsFiltering";
        public const string cSUPPORTS_SORTDESCR = "SupportsSorting";
        public const string cROW_COUNT = "RowCount";
        public const string cSORT_DESCRIPTIONS = "SortDescriptions";
        public const string cSOURCE_COLUMN = "SourceColumn";
        public const string cSCHEMAROW = "SchemaRow";
        public const string cDATAROWS = "Rows";
        public const string cROW = "Row";
        public const string cCOLUMNS = "Columns";
        public const string cCOLUMN = "Column";
        public const string cCOLUMN_NAME = "Name";
        public const string cDATA_TYPE = "DataType";
        public const string cFIELD_TYPE = "FieldType";
    }
}
