namespace prireTec.Templates
{
    /// <summary>
    /// Eine Spalte einer CSV-Vorlage: ihre Überschrift, ihr Inhalt (der Vorlagentext der Spalte) und ihre Position.
    /// </summary>
    public class CsvColumn
    {
        /// <summary>Die Position der Spalte; -1, solange die Liste sie nicht gesetzt hat.</summary>
        public int nSort { get; set; }

        public string cName { get; set; }

        public string cContent { get; set; }
    }
}
