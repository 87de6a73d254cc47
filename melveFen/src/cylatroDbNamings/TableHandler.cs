namespace cylatroDbNamings;

/// <summary>
/// The names of the tables and columns that the lists read by name (the transfer overview's keys). In no file of the
/// first commit; written with the columns its callers name.
/// </summary>
public static class TableHandler
{
    /// <summary>A column: its name, as a row returns it, and its name with the table's (for a list's query).</summary>
    public sealed class Column
    {
        public Column(string table, string name)
        {
            Name = name;
            FullQualifiedName = table + "." + name;
        }

        public string Name { get; }

        public string FullQualifiedName { get; }
    }

    public static class Table
    {
        public static class tArtikel
        {
            public static readonly Column kArtikel = new Column(nameof(tArtikel), nameof(kArtikel));
        }

        public static class tAuftragPosition
        {
            public static readonly Column kArtikel = new Column(nameof(tAuftragPosition), nameof(kArtikel));
        }

        public static class tPickliste
        {
            public static readonly Column kPickliste = new Column(nameof(tPickliste), nameof(kPickliste));
            public static readonly Column kWarenLager = new Column(nameof(tPickliste), nameof(kWarenLager));
        }

        public static class tUmlagerung
        {
            public static readonly Column kUmlagerung = new Column(nameof(tUmlagerung), nameof(kUmlagerung));
        }
    }
}
