using cyteVo;

namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Ein Auftrag aus Verkauf.tAuftrag.
    /// </summary>
    public class DispatchableAuftrag : cylatroObject, IDispatchableObjekt
    {
        public DispatchableAuftrag()
            : base("Verkauf.tAuftrag", "kAuftrag")
        {
        }

        /// <summary>Lädt den Auftrag mit dem Schlüssel; ohne ihn bleiben seine Werte leer.</summary>
        public DispatchableAuftrag(int kAuftrag)
            : this()
        {
            fillFromDB(kAuftrag);
        }

        /// <summary>Der Schlüssel des Auftrags.</summary>
        public int BrowsePK
        {
            get { return getInt("kAuftrag"); }
        }

        /// <summary>Der Schlüssel des Auftrags.</summary>
        public int kAuftrag => getInt("kAuftrag");

        /// <summary>Die Bestellung des Auftrags, unter der Picklisten und WMS-Freigaben ihn führen.</summary>
        public int kBestellung => getInt("kBestellung");

        /// <summary>Die Plattform, von der der Auftrag kam; ohne Wert null.</summary>
        public int? kPlattform => string.IsNullOrEmpty(get("kPlattform", true)) ? (int?)null : getInt("kPlattform");

        /// <summary>Die Auftragsnummer der Plattform.</summary>
        public string cExterneAuftragsnummer => get("cExterneAuftragsnummer", true);

        public System.DateTime dErstellt => getDate("dErstellt");

        /// <summary>Der Kunde des Auftrags (kKunde).</summary>
        public solsaTec.cylatroKunde Kunde => new solsaTec.cylatroKunde(getInt("kKunde"));

        /// <summary>Die Auftragsnummer.</summary>
        public string cAuftragsNr
        {
            get { return get("cAuftragsNr", true); }
            set { set("cAuftragsNr", value); }
        }
    }
}
