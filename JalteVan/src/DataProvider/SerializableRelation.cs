namespace JalteVan.DataProvider
{
    /// <summary>
    /// Element and attribute names of the XML that <see cref="DataProviderSerializer"/> writes for the relations.
    /// </summary>
    internal static class SerializableRelation
    {
        public const string cRELATIONS = "Relations";
        public const string cRELATION = "Relation";
        public const string cRELATION_NAME = "Name";
        public const string cPARENT_RELATION = "Parent";
        public const string cCHILD_RELATION = "Child";
        public const string cTHIS_TABLE_NAME = "Table";
        public const string cTHIS_TABLE_COLUMN = "Column";
    }
}
