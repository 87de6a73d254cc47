using cyteVo;

namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Ein Angebot aus Verkauf.tAuftrag (für den Verteiler, wenn ein Angebot entsteht).
    /// </summary>
    public class DispatchableAngebot : cylatroObject, IDispatchableObjekt
    {
        public DispatchableAngebot()
            : base("Verkauf.tAuftrag", "kAuftrag")
        {
        }

        /// <summary>Lädt das Angebot mit dem Schlüssel; ohne ihn bleiben seine Werte leer.</summary>
        public DispatchableAngebot(int kAuftrag)
            : this()
        {
            fillFromDB(kAuftrag);
        }

        /// <summary>Der Schlüssel des Angebots.</summary>
        public int BrowsePK
        {
            get { return getInt("kAuftrag"); }
        }

        /// <summary>Der Kunde des Angebots (kKunde).</summary>
        public solsaTec.cylatroKunde Kunde => new solsaTec.cylatroKunde(getInt("kKunde"));

        /// <summary>Die Nummer des Angebots.</summary>
        public string cAuftragsNr
        {
            get { return get("cAuftragsNr", true); }
            set { set("cAuftragsNr", value); }
        }
    }
}
