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

        /// <summary>Die Auftragsnummer.</summary>
        public string cAuftragsNr
        {
            get { return get("cAuftragsNr", true); }
            set { set("cAuftragsNr", value); }
        }
    }
}
