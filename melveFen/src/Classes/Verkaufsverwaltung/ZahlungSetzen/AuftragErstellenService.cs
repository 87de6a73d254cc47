/*
 * Creates a new order that pays out a value as a voucher, either from a credit note (Gutschrift)
 * or from an existing order id plus a list of voucher positions. Billing and delivery addresses
 * and the order header are copied from the source order into a fresh order. That order is saved
 * and given a single voucher position, then invoiced, paid against the source order, and
 * delivered, in that sequence. Each stage runs in its own try block, so a failure returns the
 * error type for that stage with the partly built order, and earlier stages stay in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.solsaTecEx;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.WawiKern;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using static prireTec.classes.solsaTec.StoredProcedures;
using prireTec.classes.virtualDBClasses;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Keys;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Gutschein;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// Service um Aufträge über Gutscheine zu erstellen
    /// </summary>
    public class AuftragErstellenService : IGutscheinAuftragService
    {
        /// <summary>
        /// Created once per service instance and used only by ErzeugeRechnung to try to create an
        /// invoice for the new order.
        /// </summary>
        private readonly RechnungCreator _rechnungCreator;

        /// <summary>
        /// Supplies the voucher article key and, as a fallback, the voucher payment type.
        /// </summary>
        private readonly IVoucherCloudService _voucherCloudService;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="AuftragErstellenService"/> Klasse.
        /// </summary>
        /// <param name="voucherCloudService">Voucher Cloud Service</param>
        public AuftragErstellenService(IVoucherCloudService voucherCloudService = null)
        {
            this._rechnungCreator = new RechnungCreator();

            // When no service is passed in, the instance is taken from the core resolver, so the
            // parameterless constructor still gets a working service.
            this._voucherCloudService = voucherCloudService ??
                WawiCoreConnector.InstanceResolver.GetInstance<IVoucherCloudService>();
        }

        /// <summary>
        /// Erzeugt zur Gutschrift einen neuen Auftrag mit Gutscheinvorgang (die Auszahlung einer Rechnungskorrektur per Gutschein)
        /// </summary>
        /// <param name="gutschriftKey">Schlüssel der Gutschrift</param>
        /// <returns>Ergebnis der Vorgangserzeugung</returns>
        public IGutscheinAuftragResult CreateAuftrag(GutschriftKey gutschriftKey)
        {
            // Loads the credit note by its key and delegates to the credit-note overload; the
            // concrete result is returned through the interface type.
            return this.ErzeugeBestellung(new cylatroGutschrift(gutschriftKey.kGutschrift));
        }

        /// <summary>
        /// Erzeugt einen neuen Auftrag mit Gutscheinvorgang
        /// </summary>
        /// <param name="gutschrift">Gutschrift aus der Werte für den Auftrag kommen</param>
        /// <returns>Ergebnis der Vorgangserzeugung</returns>
        public AuftragErstellenResult ErzeugeBestellung(cylatroGutschrift gutschrift)
        {
            // The order's open amount is negated and capped by the credit note price. Example:
            // OffenerBetrag -30 and fPreis 50 give Min(30, 50) = 30; an open amount of +10 gives
            // -10.
            var szenarioWert = Math.Min(gutschrift.Auftrag.OffenerBetrag * (-1), (decimal)gutschrift.fPreis);

            // A zero or negative value means there is nothing to pay out, so an error result is
            // returned before any data is created.
            if (szenarioWert <= 0)
            {
                return new AuftragErstellenResult(AuftragErstellenResult.ErrorTyp.KeinOffenerWert);
            }

            // The whole payout becomes one voucher position. The credit note is passed on so the
            // order note and the payment link to the credit note can be set.
            return this.ErzeugeBestellungIntern(
                gutschrift.Auftrag.kBestellung,
                new List<GutscheinPosition>()
                {
                    new GutscheinPosition { Wert = szenarioWert }
                },
                gutschrift);
        }

        /// <summary>
        /// Erzeugt einen neuen Auftrag mit Gutscheinvorgang
        /// </summary>
        /// <param name="ausgangBestellId">Ausgang BestellId</param>
        /// <param name="gutscheinPositionen">Liste an Gutscheinen mit deren Werten</param>
        /// <returns>Ergebnis der Vorgangserzeugung</returns>
        public AuftragErstellenResult ErzeugeBestellung(
            int ausgangBestellId,
            IList<GutscheinPosition> gutscheinPositionen)
        {
            // No credit note is passed here. As a result, the order note is not replaced, and
            // ErzeugeZahlung returns early because the credit note id is 0, so this path creates
            // no payment.
            return this.ErzeugeBestellungIntern(ausgangBestellId, gutscheinPositionen);
        }

        /// <summary>
        /// Erzeugt einen neuen Auftrag mit Gutscheinvorgang
        /// </summary>
        /// <param name="ausgangBestellId">Ausgang BestellId</param>
        /// <param name="gutscheinPositionen">Liste an Gutscheinen mit deren Werten</param>
        /// <param name="gutschrift">Gutschrift aus der Zahlungssetzen Prozess</param>
        /// <returns>Ergebnis der Vorgangserzeugung</returns>
        private AuftragErstellenResult ErzeugeBestellungIntern(
            int ausgangBestellId,
            IList<GutscheinPosition> gutscheinPositionen,
            cylatroGutschrift gutschrift = null)
        {
            // The voucher article key is fetched before anything is written, so a missing voucher
            // article stops the process with no side effects.
            var gutscheinArtikelKey = this._voucherCloudService.GetArtikelGutscheinKey();

            // Despite its name, the check does not throw. It returns false and an error result of
            // type KeinArtikelGutschein.
            if (!this.ThrowErrorWhenKeyIsInvalid(gutscheinArtikelKey, out var initValidationResult))
            {
                return initValidationResult;
            }

            // Loads the source order whose addresses and header values are copied.
            var ausgangAuftrag = new cylatroAuftrag(ausgangBestellId);

            // New, still unsaved order that becomes the voucher order.
            var gutscheinAuftrag = new cylatroAuftrag();

            try
            {
                // Both addresses are saved before the order itself and then assigned to it.
                this.ErzeugePkRechnungsadresse(ausgangAuftrag, gutscheinAuftrag);

                this.ErzeugePkLieferadresse(ausgangAuftrag, gutscheinAuftrag);

                // The header copy also copies the source order's note (cAnmerkung). The credit
                // note text below must therefore be set afterwards, or the copy would overwrite
                // it.
                this.ErzeugeBestellung(ausgangAuftrag, gutscheinAuftrag);

                if (!string.IsNullOrWhiteSpace(gutschrift?.cGutschriftNr))
                {
                    gutscheinAuftrag.cAnmerkung = string.Format(
                        ZahlungSetzenResources.RechnungskorrekturPerVoucherAuszahlen_AuftragErstellen_Auftrag_Anmerkung,
                        gutschrift.cGutschriftNr);
                }

                // The order is saved before the position is created so that its kBestellung can be
                // written into the position and passed to the stored procedure.
                gutscheinAuftrag.Save();

                this.ErzeugeBestellposition(gutscheinAuftrag, gutscheinPositionen, gutscheinArtikelKey);

                // Runs only after the voucher position has been added, so the procedure sees the
                // finished order contents.
                StoredProcedures.spBestellungEckdatenAktualisieren(string.Empty, gutscheinAuftrag.kBestellung);
            }
            catch (Exception ex)
            {
                // Addresses, the order or the position may already be saved at this point; the
                // result carries the partly built order together with the exception.
                return new AuftragErstellenResult(AuftragErstellenResult.ErrorTyp.FehlerAuftrag, gutscheinAuftrag, ex);
            }

            try
            {
                // The invoice stage has its own catch, so an invoice failure is reported as
                // FehlerRechnung and no payment or delivery is attempted.
                this.ErzeugeRechnung(gutscheinAuftrag);
            }
            catch (Exception ex)
            {
                return new AuftragErstellenResult(AuftragErstellenResult.ErrorTyp.FehlerRechnung, gutscheinAuftrag, ex);
            }

            try
            {
                // The payment note contains the new order's number, which links the payment on the
                // source order to the voucher order.
                var zahlungshinweis = string.Format(
                    ZahlungSetzenResources.RechnungskorrekturPerVoucherAuszahlen_Zahlung_Hinweis,
                    gutscheinAuftrag.cBestellNr);

                // The payment is booked on the source order, not on the voucher order, for the sum
                // of all position values.
                this.ErzeugeZahlung(
                    ausgangBestellId,
                    gutschrift?.Id ?? 0,
                    gutscheinPositionen.Sum(pos => pos.Wert),
                    gutscheinAuftrag.Zahlungsart,
                    zahlungshinweis);
            }
            catch (Exception ex)
            {
                // Reaching this point means the order and possibly its invoice exist, but the
                // payment failed.
                return new AuftragErstellenResult(
                    AuftragErstellenResult.ErrorTyp.FehlerZahlungen, gutscheinAuftrag, ex);
            }

            try
            {
                // Delivery runs last, after order, invoice and payment.
                this.ErzeugeAuslieferung(gutscheinAuftrag);
            }
            catch (Exception ex)
            {
                // A delivery failure is reported as FehlerVersand with the order, which is
                // otherwise complete.
                return new AuftragErstellenResult(
                    AuftragErstellenResult.ErrorTyp.FehlerVersand, gutscheinAuftrag, ex);
            }

            // Success result carrying the new order.
            return new AuftragErstellenResult(gutscheinAuftrag);
        }

        /// <summary>
        /// Erzeugt eine Zahlung für einen Gutschein
        /// </summary>
        /// <param name="ausgangBestellId">Ausgang Bestellung</param>
        /// <param name="automatikGutschriftId">Automatik Gutschrift Id</param>
        /// <param name="wert">Wert der Zahlung</param>
        /// <param name="zahlungsart">Zahlungsart</param>
        /// <param name="zahlungshinweis">Hinweis der Zahlung</param>
        private void ErzeugeZahlung(
            int ausgangBestellId,
            int automatikGutschriftId,
            decimal wert,
            ixdaZa zahlungsart,
            string zahlungshinweis)
        {
            // Skips the payment when the amount is not positive or no credit note id is given (0
            // when called without a credit note).
            if (wert <= 0 || automatikGutschriftId <= 0)
            {
                return;
            }

            // If the order has no payment type (id 0), the client's voucher payment type is used.
            // If that is missing or 0 too, the payment type with id 0 is kept.
            if (zahlungsart.kZahlungsart == 0)
            {
                var zahlungsartId = this._voucherCloudService.GetZahlungsartKeyFromClient()?.kZahlungsart ?? 0;

                if (zahlungsartId > 0)
                {
                    zahlungsart = new ixdaZa(zahlungsartId);
                }
            }

            // Sets exactly one payment without sending a payment mail. The amount is negated, so a
            // payout of 30 is booked as -30 on the source order.
            ZahlungSetzenController.ZahlungSetzen(
                new List<ZahlungModel>()
                {
                    new ZahlungModel(
                        this.ErstelleZahlung(
                            ausgangBestellId,
                            wert * -1,
                            zahlungsart,
                            automatikGutschriftId,
                            zahlungshinweis))
                },
                ZahlungSetzenController.ZahlungsmailSendenModus.ZahlungsmailNichtSenden);
        }

        /// <summary>
        /// Erstellt eine Zahlung
        /// </summary>
        /// <param name="bestellungId">BestellungId</param>
        /// <param name="betrag">Betrag der Zahlung</param>
        /// <param name="zahlungsart">Zahlungsart</param>
        /// <param name="gutschriftId">GutschriftId</param>
        /// <param name="hinweis">Hinweis</param>
        /// <returns>Erstellte Zahlung</returns>
        private cylatroZahlung ErstelleZahlung(
            int bestellungId,
            decimal betrag,
            ixdaZa zahlungsart,
            int gutschriftId = 0,
            string hinweis = null)
        {
            // Regular payment, not a down payment (nAnzahlung 0). The name and key come from the
            // payment type, and the user is the one currently logged in.
            var zahlung = new cylatroZahlung
            {
                cName = zahlungsart.cName,
                dDatum = DateTime.Now,
                fBetrag = betrag,
                kBestellung = bestellungId,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                nAnzahlung = 0,
                cHinweis = hinweis,
                kZahlungsart = zahlungsart.BrowsePK,
                nKeinExport = 0,
                nZuweisungstyp = 0,
                nZahlungstyp = cylatroZahlung.Zahlungstyp.Regulaer,
                kGutschrift = gutschriftId
            };

            return zahlung;
        }

        /// <summary>
        /// Erstellt eine Auslieferung für den Auftrag
        /// </summary>
        /// <param name="auftrag">Auftrag</param>
        private void ErzeugeAuslieferung(cylatroAuftrag auftrag)
        {
            // Guard for a null order; the caller always passes the order it created.
            if (auftrag == null)
            {
                return;
            }

            // The context is created specially for a voucher order by its id. Reservation is
            // redone before the commit, and the using block disposes the context even if either
            // call throws.
            using (AuslieferungAusliefernContext amContext =
                AuslieferungAusliefernContext.CreateForGutscheinAuftrag(auftrag.kBestellung))
            {
                amContext.NeuReservieren();
                amContext.Commit();
            }
        }

        /// <summary>
        /// Prüft den Artikelkey
        /// </summary>
        /// <param name="gutscheinArtikelKey">Artikelkey</param>
        /// <param name="result">Validierungsergebnis</param>
        /// <returns>Artikelkey ist gültig</returns>
        private bool ThrowErrorWhenKeyIsInvalid(ArtikelKey gutscheinArtikelKey, out AuftragErstellenResult result)
        {
            // The out parameter stays null on success, so callers must read it only when false is
            // returned.
            result = null;

            // Both a null key and a new (unsaved) key count as missing.
            if (gutscheinArtikelKey.IsNullOrNew())
            {
                result = new AuftragErstellenResult(AuftragErstellenResult.ErrorTyp.KeinArtikelGutschein);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Erzeugt eine Rechnung für einen Auftrag
        /// </summary>
        /// <param name="gutscheinAuftrag">Auftrag</param>
        private void ErzeugeRechnung(cylatroAuftrag gutscheinAuftrag)
        {
            // All conditions short-circuit. An invoice is attempted only if the user has the right
            // to create internal invoices and the order is not marked as externally invoiced.
            // Nothing happens if TryCreate returns false.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.rInterneRechnungenErstellen)
                && !gutscheinAuftrag.nIstExterneRechnung &&
                this._rechnungCreator.TryCreate(gutscheinAuftrag.kBestellung, out var newRechnungId))
            {
                // The new invoice id is stored on the order object.
                gutscheinAuftrag.tRechnung_kRechnung = newRechnungId;
            }
        }

        /// <summary>
        /// Erzeugt die Basisdaten des Gutscheinauftrags
        /// </summary>
        /// <param name="ausgangAuftrag">Originalauftrag</param>
        /// <param name="gutscheinAuftrag">Auftrag mit Gutscheinzahlung</param>
        private void ErzeugeBestellung(cylatroAuftrag ausgangAuftrag, cylatroAuftrag gutscheinAuftrag)
        {
            // Copies the header of the source order to the voucher order and sets creation values
            // for the current user and time.
            gutscheinAuftrag.tBenutzer_kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
            gutscheinAuftrag.tAdresse_kAdresse = ausgangAuftrag.tAdresse_kAdresse;
            gutscheinAuftrag.tText_kText = ausgangAuftrag.tText_kText;
            gutscheinAuftrag.tKunde_kKunde = ausgangAuftrag.tKunde_kKunde;
            gutscheinAuftrag.cType = ausgangAuftrag.cType;
            gutscheinAuftrag.cAnmerkung = ausgangAuftrag.cAnmerkung;
            gutscheinAuftrag.dErstellt = DateTime.Now;
            gutscheinAuftrag.nZahlungsziel = ausgangAuftrag.nZahlungsziel;
            gutscheinAuftrag.tVersandArt_kVersandArt = ausgangAuftrag.tVersandArt_kVersandArt;
            gutscheinAuftrag.cBeschreibung = ausgangAuftrag.cBeschreibung;
            gutscheinAuftrag.cErloeskonto = ausgangAuftrag.cErloeskonto;
            gutscheinAuftrag.cWaehrung = ausgangAuftrag.cWaehrung;
            gutscheinAuftrag.fFaktor = ausgangAuftrag.fFaktor;
            gutscheinAuftrag.kFirma = ausgangAuftrag.kFirma;
            // The platform is fixed to 1 instead of being copied from the source order.
            gutscheinAuftrag.nPlatform = 1;
            gutscheinAuftrag.kSprache = ausgangAuftrag.kSprache;
            gutscheinAuftrag.fGutschein = ausgangAuftrag.fGutschein;
            gutscheinAuftrag.cInetBestellNr = ausgangAuftrag.cInetBestellNr;
            gutscheinAuftrag.kZahlungsArt = ausgangAuftrag.kZahlungsArt;
            gutscheinAuftrag.nIGL = ausgangAuftrag.nIGL;
            gutscheinAuftrag.nUStFrei = ausgangAuftrag.nUStFrei;
            gutscheinAuftrag.cStatus = ausgangAuftrag.cStatus;
            gutscheinAuftrag.cUserName = ausgangAuftrag.cUserName;
            gutscheinAuftrag.fSkonto = ausgangAuftrag.fSkonto;
            gutscheinAuftrag.kColor = ausgangAuftrag.kColor;
            // Cancellation, extra weight, delivery status and split reference are reset so the new
            // order starts with no history from the source.
            gutscheinAuftrag.nStorno = 0;
            gutscheinAuftrag.fZusatzGewicht = 0;
            gutscheinAuftrag.nKomplettAusgeliefert = cylatroAuftrag.KomplettAusgeliefertStatus.Nichts;
            gutscheinAuftrag.kSplitBestellung = 0;
            gutscheinAuftrag.cVersandlandISO = ausgangAuftrag.cVersandlandISO;
            gutscheinAuftrag.cUstId = ausgangAuftrag.cUstId;
            gutscheinAuftrag.cVersandlandWaehrung = ausgangAuftrag.cVersandlandWaehrung;
            gutscheinAuftrag.fVersandlandWaehrungFaktor = ausgangAuftrag.fVersandlandWaehrungFaktor;
            gutscheinAuftrag.dErstelltWawi = DateTime.Now;
            // The value comes from a translation entry.
            gutscheinAuftrag.cInet = Translate.Instanze._249208;
            // Draws a number from the number range of the copied company with the counter
            // advanced. Each call uses up a number, even if a later stage fails.
            gutscheinAuftrag.cBestellNr = this.ErzeugenNeueBestellNummer(Translate.Instanze._772752, gutscheinAuftrag.kFirma, true);
        }

        /// <summary>
        /// Erzeugt die Rechnungsadresse des Gutscheinauftrags
        /// </summary>
        /// <param name="ausgangAuftrag">Originalauftrag</param>
        /// <param name="gutscheinAuftrag">Auftrag mit Gutscheinzahlung</param>
        private void ErzeugePkRechnungsadresse(cylatroAuftrag ausgangAuftrag, cylatroAuftrag gutscheinAuftrag)
        {
            // Built from the source billing address, then customer, PostID, customer number and
            // attention line are set explicitly.
            var rechnungsadresse = new cylatroRechnungsadresse(ausgangAuftrag.RechnungsAdresse);

            rechnungsadresse.kKunde = ausgangAuftrag.RechnungsAdresse.kKunde;
            rechnungsadresse.cPostID = ausgangAuftrag.RechnungsAdresse.cPostID;
            rechnungsadresse.cKundenNr = ausgangAuftrag.RechnungsAdresse.cKundenNr;
            rechnungsadresse.cZHaenden = ausgangAuftrag.RechnungsAdresse.cZHaenden;

            // Saved before it is assigned, so the order references a stored address.
            rechnungsadresse.Save();

            gutscheinAuftrag.RechnungsAdresse = rechnungsadresse;
        }

        /// <summary>
        /// Erzeugt die Lieferadresse des Gutscheinauftrags
        /// </summary>
        /// <param name="ausgangAuftrag">Originalauftrag</param>
        /// <param name="gutscheinAuftrag">Auftrag mit Gutscheinzahlung</param>
        private void ErzeugePkLieferadresse(cylatroAuftrag ausgangAuftrag, cylatroAuftrag gutscheinAuftrag)
        {
            // Unlike the billing address, the delivery address starts empty. Customer and PostID
            // are set here, and the remaining fields come from SetAdressParameter.
            var lieferadresse = new cylatroLieferadresse();

            lieferadresse.kKunde = ausgangAuftrag.Lieferadresse.kKunde;
            lieferadresse.cPostID = ausgangAuftrag.Lieferadresse.cPostID;

            this.SetAdressParameter(ausgangAuftrag.Lieferadresse, lieferadresse);

            lieferadresse.Save();

            gutscheinAuftrag.Lieferadresse = lieferadresse;
        }

        /// <summary>
        /// Kopiert Adresswerte aus der Ausgangsbestellung und übergibt sie dem Gutscheinauftrag
        /// </summary>
        /// <param name="source">Quelle der Daten</param>
        /// <param name="destination">Ziel das die Daten erhält</param>
        private void SetAdressParameter(IAdresse source, IAdresse destination)
        {
            // Works on the shared IAdresse type and copies contact and location fields only; key
            // fields such as kKunde are left to the caller.
            destination.cFirma = source.cFirma;
            destination.cAnrede = source.cAnrede;
            destination.cTitel = source.cTitel;
            destination.cVorname = source.cVorname;
            destination.cName = source.cName;
            destination.cStrasse = source.cStrasse;
            destination.cPLZ = source.cPLZ;
            destination.cOrt = source.cOrt;
            destination.cLand = source.cLand;
            destination.cTel = source.cTel;
            destination.cZusatz = source.cZusatz;
            destination.cAdressZusatz = source.cAdressZusatz;
            destination.cMobil = source.cMobil;
            destination.cMail = source.cMail;
            destination.cFax = source.cFax;
            destination.cBundesland = source.cBundesland;
            destination.cISO = source.cISO;
        }

        /// <summary>
        /// Erzeugt die Bestellposition des Gutscheinauftrags
        /// </summary>
        /// <param name="gutscheinAuftrag">Gutscheinauftrag</param>
        /// <param name="gutscheinPositionen">Liste mit Gutscheinartikel und deren Menge</param>
        /// <param name="artikelKey">Artikelkey des zu verwendenden Artikel</param>
        private void ErzeugeBestellposition(
            cylatroAuftrag gutscheinAuftrag,
            IList<GutscheinPosition> gutscheinPositionen,
            ArtikelKey artikelKey)
        {
            // Does nothing for an empty list or a missing article key, so the order would then
            // have no position.
            if (gutscheinPositionen.Any() && !artikelKey.IsNullOrNew())
            {
                var gutscheinArtikel = new jallaZa(artikelKey.kArtikel);

                // All values are merged into one line. Example: positions of 20 and 10 give one
                // position worth 30.
                var ausgabe = gutscheinPositionen.Sum(item => item.Wert);

                SteuerErgebnis steuerErgebnis = null;

                // If the tax lookup fails, the exception is swallowed and the tax rate falls back
                // to 0.
                try
                {
                    steuerErgebnis = Steuer.GetSteuersatz(
                        gutscheinAuftrag.kFirma,
                        gutscheinAuftrag.cVersandlandISO,
                        gutscheinAuftrag.tKunde_kKunde,
                        gutscheinAuftrag.Lieferadresse.cISO,
                        gutscheinAuftrag.Lieferadresse.cBundesland,
                        gutscheinArtikel.kSteuerklasse);
                }
                catch
                {
                    // ignored
                }

                // A single line with quantity 1, price and net price equal to the total, discount
                // 100 and the voucher position type. Name and article number come from the voucher
                // article.
                var position = new cylatroBestellpos
                {
                    tArtikel_kArtikel = gutscheinArtikel.kArtikel,
                    fVKPreis = (double)ausgabe,
                    fMwSt = steuerErgebnis?.Steuersatz ?? 0,
                    nAnzahl = 1,
                    fRabatt = 100,
                    cString = gutscheinArtikel.cName,
                    fVKNetto = (double)ausgabe,
                    cArtNr = gutscheinArtikel.cArtNr,
                    nType = cylatroBestellpos.Positionstypen.Gutschein,
                    cHinweis = null,
                    cEinheit = null,
                    tBestellung_kBestellung = gutscheinAuftrag.kBestellung,
                    HatUpload = false,
                    IstDropshipping = false,
                    cOrderItemId = null,
                    cItemID = null,
                    cTransactionID = null,
                    kAmazonBestellungPos = 0,
                    cStringStandard = gutscheinArtikel.cName,
                    kKonfigitem = 0,
                    cUnique = null,
                    nSort = 1
                };

                // The list is cleared first, so after the add it holds only this new position.
                gutscheinAuftrag.Positionen.Clear();

                position.Save();

                gutscheinAuftrag.Positionen.Add(position);
            }
        }

        /// <summary>
        /// Erzeugt neue Bestellnummer
        /// </summary>
        /// <param name="nummernkreisCode">Code des vorhanden Nummernkreises</param>
        /// <param name="firmaId">FirmaId</param>
        /// <param name="aendereCounter">Zähler ändern ja/nein</param>
        /// <returns>gültige Bestellnummer</returns>
        private string ErzeugenNeueBestellNummer(string nummernkreisCode, int firmaId, bool aendereCounter)
        {
            // Runs the stored procedure with the code, the company and the counter flag (1 or 0)
            // and returns its scalar result as the order number.
            return DB.getScalar(
                "EXEC spNummerkreisVergabe_MIT_Firma @cCode, @kFirma, @nCounterAendern",
                new pelriTix("cCode", nummernkreisCode, SqlDbType.VarChar),
                new pelriTix("kFirma", firmaId, SqlDbType.Int),
                new pelriTix("nCounterAendern", aendereCounter ? 1 : 0, SqlDbType.Int));
        }
    }
}
