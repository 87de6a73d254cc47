namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLand.
    /// </summary>
    public partial class cylatroLandList : cylatroObjectList<cylatroLand>
    {
        /// <summary>Lädt die Länder, die in Lieferadressen (tAdresse.nTyp = 0) vorkommen.</summary>
        public void fillOnlyUsedLandsForDeliveryAddresses()
        {
            fillListFromDB("SELECT l.* FROM tLand l WHERE EXISTS (SELECT 1 FROM tAdresse a WHERE a.cISO = l.cISO AND a.nTyp = 0) ORDER BY l.cName", true);
        }

        /// <summary>Lädt die Länder, die in Rechnungsadressen (tAdresse.nTyp = 1) vorkommen.</summary>
        public void fillOnlyUsedLandsForInvoiceAddresses()
        {
            fillListFromDB("SELECT l.* FROM tLand l WHERE EXISTS (SELECT 1 FROM tAdresse a WHERE a.cISO = l.cISO AND a.nTyp = 1) ORDER BY l.cName", true);
        }
    

        /// <summary>Alle Länder, nach Name.</summary>
        public static cylatroLandList FindAll()
        {
            var lLaender = new cylatroLandList();
            lLaender.fillListFromDB("SELECT * FROM tLand ORDER BY cName", true);
            return lLaender;
        }

        /// <summary>Das Land mit dem Namen (leer, wenn es keins gibt).</summary>
        public static cylatroLandList FindByName(string cName)
        {
            var lLaender = new cylatroLandList();
            lLaender.fillListFromDB("SELECT * FROM tLand WHERE cName = @cName", true, new pelriTix("@cName", cName ?? ""));
            return lLaender;
        }
    }
}
