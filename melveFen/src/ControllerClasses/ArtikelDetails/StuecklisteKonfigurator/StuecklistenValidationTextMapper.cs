/*
 * Turns a validation info into the error texts to show for it, one resource string per blocking
 * flag, in a fixed order: opened article, inactive, Konfigurationsartikel, Stuecklistenvater,
 * Varkombivater.
 */
using System.Collections.Generic;
using melveFen.Forms.ArtikelVerwaltung.Resources;

namespace melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator
{
    internal static class StuecklistenValidationTextMapper
    {
        /// <summary>
        /// The sequence is lazy and yields nothing when no flag is set. Several texts come out when
        /// several flags are set. These are the five flags IsValidForStuecklistenkind tests, so an
        /// entity rated invalid there always gets at least one text. IsTeilbar never produces one.
        /// </summary>
        public static IEnumerable<string> Map(IStuecklistenValidationInfo stuecklistenValidationInfo)
        {
            if (stuecklistenValidationInfo.IsCurrentArtikel)
            {
                yield return Artikeldetails.StuecklisteArtikelauswahl_FehlerInDerAuswahl_GeoeffneterArtikel;
            }

            if (stuecklistenValidationInfo.IsInaktiv)
            {
                yield return Artikeldetails.StuecklisteArtikelauswahl_FehlerInDerAuswahl_Inaktiv;
            }

            if (stuecklistenValidationInfo.IsKonfigurationsartikel)
            {
                yield return Artikeldetails.StuecklisteArtikelauswahl_FehlerInDerAuswahl_KonfiArtikel;
            }

            if (stuecklistenValidationInfo.IsStuecklistenvater)
            {
                yield return Artikeldetails.StuecklisteArtikelauswahl_FehlerInDerAuswahl_Stuecklistenvater;
            }

            if (stuecklistenValidationInfo.IsVarkombivater)
            {
                yield return Artikeldetails.StuecklisteArtikelauswahl_FehlerInDerAuswahl_VarkombiVater;
            }
        }
    }
}
