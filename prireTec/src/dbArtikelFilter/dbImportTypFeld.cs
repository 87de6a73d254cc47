namespace prireTec.dbArtikelFilter
{
    /// <summary>
    /// Ein Datensatz aus tImportTypFeld: ein Datenbankfeld, nach dem gefiltert werden kann, mit seiner Spalte in tArtikel (cDBFeld),
    /// Typ (cDBTyp), Länge (nLaenge) und Prüfung der Eingabe (cValidation).
    /// </summary>
    public class dbImportTypFeld : cylatroObject
    {
        public dbImportTypFeld()
            : base("tImportTypFeld", "kImportTypFeld")
        {
        }
    }
}
