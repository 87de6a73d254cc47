using System.Linq;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Die Eckdaten und Positionen eines Auftrags, wie die Vorlagen und Workflows einer Umlagerung sie lesen (001
    /// UmlagerungProxy, UmlagerungPositionenProxy); jede wird bei jedem Zugriff neu gelesen.
    /// </summary>
    public partial class cylatroAuftrag
    {
        /// <summary>Die Eckdaten des Auftrags (Verkauf.tAuftragEckdaten); ohne Zeile leer.</summary>
        public cylatroAuftrageckdaten AuftragEckdaten
        {
            get
            {
                var oEckdaten = new cylatroAuftrageckdaten();
                if (kAuftrag > 0)
                    oEckdaten.fillFromDB(kAuftrag);
                return oEckdaten;
            }
        }

        /// <summary>Die Positionen in der Reihenfolge, in der der Auftrag sie zeigt und druckt (nSort).</summary>
        public cylatroAuftragpositionList PositionenFürAusgabe
        {
            get
            {
                var lPositionen = new cylatroAuftragpositionList();
                lPositionen.fillListFromDB("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kAuftrag ORDER BY nSort", true,
                    new pelriTix("@kAuftrag", kAuftrag));
                return lPositionen;
            }
        }

        /// <summary>Die Positionen, die noch nicht ganz geliefert sind.</summary>
        public cylatroAuftragpositionList OffenePositionen
        {
            get
            {
                var lPositionen = new cylatroAuftragpositionList();
                lPositionen.fillNichtGeliefertePositionenByAuftrag(kAuftrag, true);
                return lPositionen;
            }
        }

        /// <summary>Die Positionen eines Artikels (mit kArtikel), in der Reihenfolge des Auftrags.</summary>
        public cylatroAuftragpositionList ArtikelPositionen => NurArtikel(PositionenFürAusgabe);

        /// <summary>Die Positionen eines Artikels, die noch nicht ganz geliefert sind.</summary>
        public cylatroAuftragpositionList OffeneArtikelPositionen => NurArtikel(OffenePositionen);

        private static cylatroAuftragpositionList NurArtikel(cylatroAuftragpositionList lPositionen)
        {
            var lArtikel = new cylatroAuftragpositionList();
            lArtikel.AddRange(lPositionen.Where(oPosition => oPosition.kArtikel > 0));
            return lArtikel;
        }
    }
}
