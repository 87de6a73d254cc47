using cyteVo;

namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Ein Kunde aus tKunde, wie ihn die Workflows und die Ereignisse der Kunden sehen.
    /// </summary>
    public class cylatroKundendetails : cylatroObject, IDispatchableObjekt
    {
        public cylatroKundendetails()
            : base("tKunde", "kKunde")
        {
        }

        /// <summary>Lädt den Kunden mit dem Schlüssel; ohne ihn bleiben seine Werte leer.</summary>
        public cylatroKundendetails(int kKunde)
            : this()
        {
            fillFromDB(kKunde);
        }

        /// <summary>Der Schlüssel des Kunden.</summary>
        public int BrowsePK
        {
            get { return kKunde; }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
        }
    }
}
