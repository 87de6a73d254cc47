namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tHintergrundDienst: die Einstellungen des Hintergrunddienstes (Worker), eine Zeile. Die Spalten
    /// der eBay-Einstellungen (nUpdateBilderBeschreibung, nEbayAuftragSofortErstellen) nennt keine Datei: gewählt nach
    /// den Namen, unter denen der eBay-Abgleich sie liest.
    /// </summary>
    public class cylatroHintergrunddienst : cylatroObject
    {
        public cylatroHintergrunddienst()
            : base("tHintergrundDienst", "kHintergrundDienst")
        {
        }

        /// <summary>Die Einstellungen, jedes Mal frisch aus der Datenbank gelesen (leer, wenn es keine Zeile gibt).</summary>
        public static cylatroHintergrunddienst FreshInstance
        {
            get
            {
                var oDienst = new cylatroHintergrunddienst();
                oDienst.fillFromDB("SELECT TOP 1 tHintergrundDienst.* FROM dbo.tHintergrundDienst");
                return oDienst;
            }
        }

        /// <summary>Größer 0: der eBay-Abgleich des Workers aktualisiert auch Bilder und Beschreibungen der Angebote.</summary>
        public int nUpdateBilderBeschreibung
        {
            get { return getInt("nUpdateBilderBeschreibung"); }
            set { set("nUpdateBilderBeschreibung", value); }
        }

        /// <summary>Wahr: der eBay-Abgleich des Workers erstellt die Aufträge abgeschlossener Käufe gleich.</summary>
        public bool EbayAuftragSofortErstellen
        {
            get { return getInt("nEbayAuftragSofortErstellen") == 1; }
            set { set("nEbayAuftragSofortErstellen", value ? 1 : 0); }
        }
    }
}
