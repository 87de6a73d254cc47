namespace talteNor
{
    /// <summary>
    /// Begriffe der Datenbankfilter.
    /// </summary>
    public static class msDatabase
    {
        /// <summary>Vergleich eines Filters mit dem Wert einer Spalte (als Text, wie ihn getOperation liefert).</summary>
        public static class msFilterOperations
        {
            public const string contains = "contains";
            public const string equals = "equals";
            public const string right = "right";
            public const string rightnot = "rightnot";
            public const string like = "like";
            public const string left = "left";
            public const string leftnot = "leftnot";
            public const string not = "not";
            public const string NotNull = "NotNull";
            public const string IsNull = "IsNull";
            public const string equal = "equal";
            public const string greater = "greater";
            public const string less = "less";
        }
    }
}
