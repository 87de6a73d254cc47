namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tArtikel, über den einzelne Spalten (etwa Preise) geschrieben werden.
    /// </summary>
    public class dbArtikel : cylatroObject
    {
        public dbArtikel()
            : base("tArtikel", "kArtikel")
        {
        }
    }
}
