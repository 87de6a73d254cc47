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

        /// <summary>Die eingerichteten Module des Anbieters <paramref name="cModulID"/> (cModulID, etwa "Hbci").</summary>
        public static cylatroZahlungsabgleichmodulList FindByModulID(string cModulID)
        {
            var lListe = new cylatroZahlungsabgleichmodulList();
            lListe.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichModul WHERE cModulID = @cModulID", true, new pelriTix("@cModulID", cModulID));
            return lListe;
        }
    }
}
