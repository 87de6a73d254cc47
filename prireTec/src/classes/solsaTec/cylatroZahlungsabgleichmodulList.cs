namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus dbo.tZahlungsabgleichModul.
    /// </summary>
    public class cylatroZahlungsabgleichmodulList : cylatroObjectList<cylatroZahlungsabgleichmodul>
    {
        /// <summary>Alle eingerichteten Module.</summary>
        public static cylatroZahlungsabgleichmodulList FindAll()
        {
            var lListe = new cylatroZahlungsabgleichmodulList();
            lListe.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichModul", true);
            return lListe;
        }
    }
}
