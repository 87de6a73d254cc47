using System;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Classes.Versand.SendungsdatenImport.Controller;

namespace melveFen.Classes.Versand.VersanddatenImport.Handler
{
    /// <summary>
    /// Bucht Lieferscheine als versandt (tVersand), wie es ein Versanddatenimport tut.
    /// </summary>
    public class VersandabschlussService
    {
        /// <summary>Der Dienst für den Abschluss eines Versands mit seinen Standardeinstellungen.</summary>
        public static VersandabschlussService Default { get; } = new VersandabschlussService();

        /// <summary>Ob der Abschluss die Versandmail sendet; Standard: wie eingestellt.</summary>
        public TriStateBool VersandmailSenden { get; set; }

        /// <summary>Schließt den Versand des Lieferscheins mit dem Schlüssel ab.</summary>
        public void SetzeVersandabschluss(int kLieferschein)
        {
            SetzeVersandabschluss(new cylatroLieferschein(kLieferschein));
        }

        /// <summary>
        /// Schließt den Versand des Lieferscheins ab, nachdem seine Pakete als versandt gespeichert sind.
        /// </summary>
        public void SetzeVersandabschluss(cylatroLieferschein oLieferschein)
        {
            VersandSetzen.setzeVersandWennLieferscheinKomplett(oLieferschein);
        }

        /// <summary>
        /// Bucht den Lieferschein eines Fulfillment-Auftrags als versandt (der Dienstleister hat ihn verschickt): ein Paket ohne
        /// Sendungsnummer mit dem Zeitpunkt jetzt, dann der Abschluss; ein schon versandter Lieferschein bleibt, wie er ist.
        /// </summary>
        public void SetzeVersandFulfillment(cylatroLieferschein oLieferschein)
        {
            if (oLieferschein == null || oLieferschein.kLieferschein <= 0 || oLieferschein.Versendet)
            {
                return;
            }

            SetzeVersandDropshipping(oLieferschein, string.Empty);
            SetzeVersandabschluss(oLieferschein);
        }

        /// <summary>
        /// Bucht den Lieferschein eines Streckengeschäfts als versandt: ein Paket mit der Bestellnummer beim Lieferanten als
        /// Sendungsnummer und dem Zeitpunkt jetzt; ein schon versandter Lieferschein bleibt, wie er ist.
        /// </summary>
        public void SetzeVersandDropshipping(cylatroLieferschein oLieferschein, string cBestellnummer)
        {
            if (oLieferschein == null || oLieferschein.kLieferschein <= 0 || oLieferschein.Versendet)
            {
                return;
            }

            new cylatroVersand
            {
                kLieferschein = oLieferschein.kLieferschein,
                cIdentCode = cBestellnummer ?? string.Empty,
                kBenutzer = BenutzerManager.Current?.kAngemeldeterBenutzer ?? 0,
                dErstellt = DateTime.Now,
                dVersendet = DateTime.Now
            }.insertInDB();
        }
    }
}
