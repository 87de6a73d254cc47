/*
 * Fills a RechnungsadresseModel from the invoice address of a cylatroRechnung, copying each
 * address and contact field one by one. It then stamps the customer key and customer number taken
 * from a KundeDto.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Rechnungskorrektur;
using System;

namespace melveFen.Workflows.Services
{
    /// <summary>
    /// Extensions for rechnungsmodels
    /// </summary>
    internal static class RechnungsAdresseModelExtensions
    {
        /// <summary>
        /// Copys all relevant
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public static void FromRechnung(this RechnungsadresseModel model, KundeDto kundeDto, cylatroRechnung rechnung)
        {
            // The check runs before any assignment, so an invoice without an address leaves the
            // model untouched.
            if (rechnung.Rechnungsadresse == null)
                throw new InvalidOperationException("Rechnungsadresse is null");

            // Each assignment overwrites the model field, so empty or null source values replace
            // existing ones; nothing is merged.
            model.Anrede = rechnung.Rechnungsadresse.cAnrede;
            model.Firma = rechnung.Rechnungsadresse.cFirma;
            model.FirmaZusatz = rechnung.Rechnungsadresse.cZusatz;
            model.Titel = rechnung.Rechnungsadresse.cTitel;
            model.Vorname = rechnung.Rechnungsadresse.cVorname;
            model.Name = rechnung.Rechnungsadresse.cName;
            model.AdresseZusatz = rechnung.Rechnungsadresse.cAdressZusatz;
            model.Strasse = rechnung.Rechnungsadresse.cStrasse;
            model.Postleitzahl = rechnung.Rechnungsadresse.cPLZ;
            model.Ort = rechnung.Rechnungsadresse.cOrt;
            model.Land = rechnung.Rechnungsadresse.cLand;
            model.LandIso = rechnung.Rechnungsadresse.cISO;
            model.Bundesland = rechnung.Rechnungsadresse.cBundesland;
            model.EMailAdresse = rechnung.Rechnungsadresse.cMail;
            model.Telefon = rechnung.Rechnungsadresse.cTel;
            model.Mobil = rechnung.Rechnungsadresse.cMobil;
            model.Fax = rechnung.Rechnungsadresse.cFax;
            // The customer identifiers come from kundeDto, not from the invoice, and
            // model.Rechnungsadresse must already exist to receive them.
            model.Rechnungsadresse.KundeKey = kundeDto.KundeKey;
            model.Rechnungsadresse.KundenNr = kundeDto.KundenNr;
        }
    }
}
