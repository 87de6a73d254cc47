using System.Linq;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroMahnstufeList
    {
        /// <summary>
        /// Das Zahlungsziel des Kunden in Tagen: sein eigenes (tKunde.nZahlungsziel), sonst die Zahlungsfrist der Mahnstufe der
        /// Firma für seine Kundengruppe, sonst die für alle Kundengruppen (0); ohne eine 0.
        /// </summary>
        public static int GetZahlungsziel(int kFirma, int kKunde, int nStufe)
        {
            var oKunde = new cylatroKunde(kKunde);
            if (oKunde.nZahlungsziel > 0)
                return oKunde.nZahlungsziel;
            var lStufen = FindAll().Where(oStufe => oStufe.kFirma == kFirma && oStufe.nStufe == nStufe).ToList();
            return (lStufen.FirstOrDefault(oStufe => oStufe.kKundengruppe == oKunde.kKundenGruppe)
                    ?? lStufen.FirstOrDefault(oStufe => oStufe.kKundengruppe == 0))?.nZahlungsfrist ?? 0;
        }
    }
}
