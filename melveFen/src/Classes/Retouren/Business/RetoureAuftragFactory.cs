/*
 * Creates the exchange order of a return by copying customer, company, language, currency, shop
 * and platform from the return's original order. It then writes rows in a fixed order: the order
 * head, one address twice, a position per given article, an optional note, and last the return's
 * link to the new order. Every later row rests on the order's key, which the later rows read only
 * after the head is inserted. The short overload takes shipping and payment from the original
 * order, while the long one lets the caller choose each by mode.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Editors.Contracts.Repository;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// Legt den Auftrag einer Retoure an (in no file; written from its caller <c>UmtauschauftragAnlegenService</c> and the
    /// helpers beside it, <see cref="RetoureAuftragFactoryExtensions"/>), in den Tabellen des Auftrags, in die auch der
    /// Auftragsimport schreibt: Kunde, Firma, Sprache, Währung, Shop und Plattform vom Auftrag der Retoure, die Adresse nach
    /// dem Adressmodus als Liefer- und Rechnungsadresse, Versand- und Zahlungsart vom Auftrag oder die übergebenen, eine
    /// Position je Artikel mit ihren Preisen, die Anmerkung; die Retoure merkt sich den Auftrag als ihren Umtauschauftrag.
    /// </summary>
    public class RetoureAuftragFactory
    {
        /// <summary>
        /// The customer gateway yields the billing address in Rechnungsadresse mode, and the
        /// company gateway yields the new order's VAT id.
        /// </summary>
        private readonly IVerkaufAuftragService _verkaufAuftragService;
        private readonly IKundeDataGateway _kundeDataGateway;
        private readonly IFirmaDataGateway _firmaDataGateway;

        public RetoureAuftragFactory(IVerkaufAuftragService verkaufAuftragService, IKundeDataGateway kundeDataGateway, IFirmaDataGateway firmaDataGateway)
        {
            _verkaufAuftragService = verkaufAuftragService;
            _kundeDataGateway = kundeDataGateway;
            _firmaDataGateway = firmaDataGateway;
        }

        /// <summary>Legt den Auftrag an; Versand- und Zahlungsart wie der Auftrag der Retoure.</summary>
        public VerkaufAuftragKey CreateAuftrag(RetoureKey retoureId, string auftragAnmerkung, RetoureAuftragAdressModus adressModus,
            IReadOnlyList<IRetoureAuftragsPosition> positionen)
        {
            // Passes 0 as the shipping and payment ids, but with both modes VonAuftrag those zeros
            // are never read, since both values come from the original order. Only the new order's
            // key is returned.
            return CreateAuftrag(retoureId, auftragAnmerkung, 0, 0, adressModus, RetoureAuftragVersandartModus.VonAuftrag,
                RetoureAuftragZahlungsartModus.VonAuftrag, positionen).AuftragKey;
        }

        /// <summary>Legt den Auftrag an und gibt ihn mit seinem neuen Schlüssel zurück.</summary>
        public cylatroAuftrag CreateAuftrag(RetoureKey retoureId, string anmerkung, int versandartId, int zahlungsartId,
            RetoureAuftragAdressModus adressModus, RetoureAuftragVersandartModus versandartModus, RetoureAuftragZahlungsartModus zahlungsartModus,
            IReadOnlyList<IRetoureAuftragsPosition> positionen)
        {
            // The return's kBestellung points to its original order, which serves as the template
            // for every copied field below.
            var retoure = new cylatroRmretoure(retoureId.kRmRetoure);
            var vorlage = new cylatroAuftrag(retoure.kBestellung);
            // Rechnungsadresse takes the customer's billing address, Lieferadresse the original
            // order's address, and any other mode, i.e. Abholadresse, the return's own address.
            // The order's shipping country follows this address, not the template.
            IAdressfelder adresse = adressModus == RetoureAuftragAdressModus.Rechnungsadresse
                ? _kundeDataGateway.GetKunde(new KundeKey(retoure.kKunde)).CreateRechnungsAdresse()
                : adressModus == RetoureAuftragAdressModus.Lieferadresse ? vorlage.CreateAdresseVonAuftrag() : retoure.CreateAdresseVonRetoure();
            // The return's company wins when it is positive. For example, kFirma 0 on the return
            // and 2 on the original order gives 2, which is then used for the order number and the
            // VAT id.
            int kFirma = retoure.kFirma > 0 ? retoure.kFirma : vorlage.kFirma;

            // VonAuftrag copies the original order's shipping or payment type, while Vorgabe
            // writes the passed id as it is, so Vorgabe with 0 writes 0.
            var auftrag = new cylatroAuftrag
            {
                cAuftragsNr = DB.getScalar("EXEC [spGetNextNummer] @cName = @cName, @kFirma = @kFirma, @nNoUpdate = 0",
                    new pelriTix("@cName", "Auftrag"), new pelriTix("@kFirma", kFirma)),
                Auftragstyp = Auftragstyp.Auftrag,
                KomplettAusgeliefertStatus = KomplettAusgeliefertStatus.Offen,
                kKunde = retoure.kKunde,
                cKundenNr = vorlage.cKundenNr,
                kKundenGruppe = vorlage.kKundenGruppe,
                kFirma = kFirma,
                kSprache = vorlage.kSprache,
                cWaehrung = vorlage.cWaehrung,
                fFaktor = vorlage.fFaktor,
                kShop = vorlage.kShop,
                kPlattform = vorlage.kPlattform,
                kBenutzer = DB.kAngemeldeterBenutzer,
                dErstellt = DateTime.Now,
                kVersandArt = versandartModus == RetoureAuftragVersandartModus.VonAuftrag ? vorlage.kVersandArt : versandartId,
                kZahlungsart = zahlungsartModus == RetoureAuftragZahlungsartModus.VonAuftrag ? vorlage.kZahlungsart : zahlungsartId,
                nSteuereinstellung = vorlage.nSteuereinstellung,
                cVersandlandISO = adresse.LandIso,
                cVersandlandWaehrung = vorlage.cVersandlandWaehrung,
                fVersandlandWaehrungFaktor = vorlage.fVersandlandWaehrungFaktor,
                Artikelbeschreibungstyp = vorlage.Artikelbeschreibungstyp,
                cUstId = _firmaDataGateway.GetUstId(new FirmaKey(kFirma)),
                dVoraussichtlichesLieferdatum = DateTime.Now
            };
            // Must precede every later insert, because they all read auftrag.kAuftrag after this
            // call and the return is linked to it at the end.
            auftrag.insertInDB();

            // The one chosen address is written as both delivery and billing address, so the two
            // always match whatever the mode.
            foreach (AdressTyp adressTyp in new[] { AdressTyp.Lieferadresse, AdressTyp.Rechnungsadresse })
            {
                new cylatroAuftragadresse
                {
                    kAuftrag = auftrag.kAuftrag, kKunde = retoure.kKunde, Adresstyp = adressTyp,
                    cFirma = adresse.Firma, cAnrede = adresse.Anrede, cTitel = adresse.Titel, cVorname = adresse.Vorname, cName = adresse.Name,
                    cStrasse = adresse.Strasse, cAdressZusatz = adresse.AdresseZusatz, cPLZ = adresse.Postleitzahl, cOrt = adresse.Ort,
                    cBundesland = adresse.Bundesland, cLand = adresse.Land, cISO = adresse.LandIso, cTel = adresse.Telefon, cMobil = adresse.Mobil,
                    cFax = adresse.Fax, cMail = adresse.EMailAdresse, cUstId = adresse.UstId
                }.insertInDB();
            }

            // nSort is pre-incremented, numbering the positions 1, 2, 3 in list order. An empty
            // list leaves an order without positions.
            int nSort = 0;
            foreach (IRetoureAuftragsPosition position in positionen)
            {
                // Only the number and name come from the article; quantity, net price, discount,
                // VAT and hint come from the position.
                var artikel = new jallaZa(position.ArtikelId.kArtikel);
                new cylatroAuftragposition
                {
                    kAuftrag = auftrag.kAuftrag, kArtikel = artikel.kArtikel, cArtNr = artikel.cArtNr, cName = artikel.cName,
                    Positionstyp = Positionstyp.Artikel, fAnzahl = position.Quantity, fVkNetto = position.VkNetto, fRabatt = position.Rabatt,
                    fMwSt = position.Ust, cHinweis = position.Hinweis, nSort = ++nSort
                }.insertInDB();
            }

            // A null or empty note writes no text row.
            if (!string.IsNullOrEmpty(anmerkung))
            {
                new cylatroAuftragtext { kAuftrag = auftrag.kAuftrag, cAnmerkung = anmerkung }.insertInDB();
            }

            // Runs last, so if any insert above throws, the return is never linked through
            // kBestellungUmtausch.
            DB.executeCommandSQL("UPDATE tRMRetoure SET kBestellungUmtausch = @kAuftrag WHERE kRMRetoure = @kRMRetoure",
                new pelriTix("@kAuftrag", auftrag.kAuftrag), new pelriTix("@kRMRetoure", retoure.kRMRetoure));
            // The returned object carries the new key, which the short overload reads.
            return auftrag;
        }
    }
}
