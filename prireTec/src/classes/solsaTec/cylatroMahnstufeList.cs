using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMahnstufe.
    /// </summary>
    public partial class cylatroMahnstufeList : cylatroObjectList<cylatroMahnstufe>
    {
        /// <summary>Alle Mahnstufen aller Firmen und Kundengruppen.</summary>
        public static IReadOnlyCollection<cylatroMahnstufe> FindAll()
        {
            var lMahnstufen = new cylatroMahnstufeList();
            lMahnstufen.fillListFromDB("SELECT * FROM tMahnstufe ORDER BY kFirma, kKundengruppe, nStufe", true);
            return lMahnstufen.lObject;
        }
    }
}
