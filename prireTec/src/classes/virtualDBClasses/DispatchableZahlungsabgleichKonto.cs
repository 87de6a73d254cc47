using System.Collections.Generic;
using cyteVo;

namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Ein Konto des Zahlungsabgleichs aus dbo.tZahlungsabgleichKonto: das Zahlungsmodul eines abgerufenen Umsatzes.
    /// </summary>
    public class DispatchableZahlungsabgleichKonto : cylatroObject, IDispatchableObjekt, IBrowsableObject
    {
        public DispatchableZahlungsabgleichKonto()
            : base("dbo.tZahlungsabgleichKonto", "kZahlungsabgleichKonto")
        {
        }

        /// <summary>Lädt das Konto mit dem Schlüssel; ohne ihn bleiben seine Werte leer.</summary>
        public DispatchableZahlungsabgleichKonto(int kZahlungsabgleichKonto)
            : this()
        {
            fillFromDB(kZahlungsabgleichKonto);
        }

        /// <summary>Der Schlüssel des Kontos.</summary>
        public int BrowsePK => getInt("kZahlungsabgleichKonto");

        /// <summary>Der Name des Kontos.</summary>
        public string cName => get("cName", true);

        public string DisplayValue => cName;

        public IEnumerable<IBrowsableObject> FilterList => null;

        public void fillByBrowsePK(int browsePK)
        {
            fillFromDB(browsePK);
        }
    }
}
