/*
 * Keeps an order's SEPA payment info rows in step with its payment method.
 * UpdateSepaInfoForAuftrag deletes every existing row for the order. When the payment method has
 * direct debit enabled, it then writes one new row copied from the customer's single stored bank
 * account. The account lookup runs before the deletion, so a customer with zero or several
 * accounts raises InvalidOperationException and the existing rows stay untouched.
 */
using System;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Models.PropertyProxy.Zahlung
{
    public class SepaService
    {
        private static readonly string DeleteSepaInfosByBestellungPkQuery =
            "DELETE FROM dbo.tinetzahlungsinfo WHERE kBestellung = @pk";

        public void UpdateSepaInfoForAuftrag(cylatroAuftrag auftrag, ixdaZa zahlungsart)
        {
            if (IsZahlungsartMitLastschriftverfahren(zahlungsart))
            {
                var kontodaten = GetKontodatenFromAuftrag(auftrag);
                DeleteAllSepaInfos(auftrag);
                CreateNewSepaEntry(auftrag, kontodaten);
            }
            else
            {
                DeleteAllSepaInfos(auftrag);
            }
        }

        private bool IsZahlungsartMitLastschriftverfahren(ixdaZa zahlungsart)
        {
            // Any positive nLastschrift counts as direct debit; zero or negative values lead only
            // to deletion.
            return zahlungsart.nLastschrift > 0;
        }

        private cylatroKontodaten GetKontodatenFromAuftrag(cylatroAuftrag auftrag)
        {
            var banken = auftrag.Kunde.Banken;
            // Exactly one account is required. For example, two stored accounts give null here and
            // then the exception below, rather than one of them being picked.
            var kontodaten = banken.Count() == 1 ? banken.Single() : null;
            if (kontodaten == null)
            {
                throw new InvalidOperationException(string.Format(
                    "SEPA Informationen konnten für Auftrag {0} nicht gesetzt werden. (Keine oder mehrere Kontodaten beim Kunden hinterlegt)",
                    auftrag.cAuftragsNr));
            }

            return kontodaten;
        }

        private void CreateNewSepaEntry(cylatroAuftrag auftrag, cylatroKontodaten kontodaten)
        {
            // A missing shop order number or shop number is stored as 0.
            var sepa = new cylatroInetzahlungsinfo
            {
                kInetZahlungsInfo = 99999,
                kBestellung = auftrag.kAuftrag,
                kInetBestellung = auftrag.kShopauftrag.GetValueOrDefault(0),
                kShop = auftrag.kShop.GetValueOrDefault(0)
            };
            SetSepaInfoFromKontodaten(sepa, kontodaten);
            sepa.Save();
        }

        /// <summary>
        /// Copies each bank and card field unchanged from the customer's account onto the new row.
        /// </summary>
        private void SetSepaInfoFromKontodaten(cylatroInetzahlungsinfo sepa, cylatroKontodaten kontodaten)
        {
            sepa.cBankName = kontodaten.cBankName;
            sepa.cBLZ = kontodaten.cBLZ;
            sepa.cKontoNr = kontodaten.cKontoNr;
            sepa.cKartenNr = kontodaten.cKartenNr;
            sepa.cGueltigkeit = kontodaten.cGueltigkeit;
            sepa.cCVV = kontodaten.cCVV;
            sepa.cKartenTyp = kontodaten.cKartenTyp;
            sepa.cInhaber = kontodaten.cInhaber;
            sepa.cIBAN = kontodaten.cIBAN;
            sepa.cBIC = kontodaten.cBIC;
        }

        private void DeleteAllSepaInfos(cylatroAuftrag auftrag)
        {
            // Removes all rows whose kBestellung matches the order's kAuftrag, passed in as the
            // @pk parameter.
            DB.executeNonQuery(DeleteSepaInfosByBestellungPkQuery, new pelriTix("pk", auftrag.kAuftrag));
        }
    }
}
