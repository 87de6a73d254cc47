using System.Collections.Generic;
using System.Linq;
using cyteVo;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Kundenkategorie als Filter der Suchen (001's Browserzeile KundenIndividuellePreiseKunde filtert die Kunden nach ihr).
    /// </summary>
    public partial class cylatroKundenkategorie : IBrowsableObject
    {
        public int BrowsePK => kKundenKategorie;

        public string DisplayValue => cName;

        public IEnumerable<IBrowsableObject> FilterList => Enumerable.Empty<IBrowsableObject>();

        public void fillByBrowsePK(int browsePK)
        {
            fillFromDB(browsePK);
        }
    }
}
