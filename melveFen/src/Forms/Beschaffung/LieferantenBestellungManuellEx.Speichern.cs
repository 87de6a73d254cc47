/*
 * Saves a manually entered supplier order or price inquiry from the form's fields when the save
 * button is clicked. When the button shows the save caption, the handler first runs checks that
 * can cancel the save before anything is written: an assigned supplier, the fulfillment-network
 * inbound state, unchanged delivered quantities and at least one position. It then optionally
 * creates supplier-article links, writes the contact, delivery and billing addresses, and sets the
 * status and order number. The order is created or edited through stored procedures, its positions
 * are synchronized, and print, email or fax output and dropshipping handling run. With any other
 * caption, it only writes the internal comment and reference order number onto a freshly loaded
 * order, after which both paths may run a status update, dispatch a status change and close the
 * dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Ausgabe;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.DMS.Core.Contracts.DMS;
using static CYLATRO.Entities.StoredProcedures;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Inbound;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Einstellungen;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Forms.Beschaffung;

public partial class LieferantenBestellungManuellEx : cylatroForm, ILocalizable
{
    #region Eventhandler

    /// <summary>
    /// Handles the main button; the whole save runs here in one pass, and the early returns before
    /// the address writes leave the database untouched.
    /// </summary>
    private void btnBestellen_Click(object sender, EventArgs e)
    {
        // The button caption decides the mode: only the localized save caption leads to the full
        // save, any other caption goes to the narrow update in the else branch.
        if (btnBestellen.Text == Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Button_Speichern)
        {
            // Stays true for a new order and is cleared only when an order loaded from the
            // database is edited via SpLieferantenBestellungBearbeiten; it later decides between
            // DispatchStatusErstellt and offering the inbound update.
            bool istNeuEmpfang = true;

            //Lieferant check
            if (!LieferantIsAssigned(oLieferantenBestellung))
            {
                // A missing supplier assignment stops the save with an OK-only message before any
                // data is written.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                    .ShowMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Lieferantenzuordnung_Fehlerhaft,
                        Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Lieferantenzuordnung_Fehlerhaft_Caption, MessageBoxButton.OK);
                return;
            }

            // With no selected warehouse an empty string is passed on as the warehouse id for the
            // update check.
            var receiveableWarehouseId = oWarenLagerSelected?.cDraderioWarehouseId ?? string.Empty;
            var inboundId = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared.InboundService.GetInboundId(new LieferantenBestellungKey(oLieferantenBestellung.kLieferantenBestellung));
            // updateCheck is computed once, before saving, and is reused at the end to decide
            // whether the inbound update prompt is offered.
            var updateCheck = InboundService.CanUpdate(inboundId, receiveableWarehouseId);

            // The state checks only apply once the inbound was sent; the switch has no default, so
            // Ok and any other result simply continue with the save.
            if (InboundService.IsSentToFulfillmentNetwork(inboundId))
            {
                switch (updateCheck)
                {
                    case InboundUpdateCheckResult.InvalidState:
                        // The user may save despite the invalid inbound state; any answer other
                        // than Yes cancels the save without writing anything.
                        if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                                Resources.LieferantenBestellungManuellExResources.LieferantenBestellung_DRADERIO_Edit_InvalidStatus_MessageText,
                                null,
                                MessageBoxButton.YesNo,
                                MessageBoxIcon.Question,
                                WawiDialogResult.Yes,
                                MessageBoxAutoHideMode.NotDefaultButton,
                                new MessageBoxAutoHideKey(nameof(LieferantenBestellungManuellEx) + "_DRADERIO_Edit_InvalidStatus_HideKey")) != WawiDialogResult.Yes)
                        {
                            return;
                        }

                        break;

                    // A restricted warehouse change always cancels the save; the message offers no
                    // choice.
                    case InboundUpdateCheckResult.WarhouseChangeRestricted:
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                            Resources.LieferantenBestellungManuellExResources.LieferantenBestellung_DRADERIO_Edit_WarehouseChangeRestricted_MessageText, false);
                        return;
                }
            }

            //Bestellmengen change
            if (InitLieferantenbestellungList != null && InitLieferantenbestellungList.Count > 0)
            {
                // Compares each position remembered when the form opened with the positions found
                // for this order by key; if any delivered quantity differs, for example goods were
                // received in the meantime, the save stops without writing.
                var lieferantByBestellung = cylatroLieferantenbestellungposList.FindByLieferantenBestellung(oLieferantenBestellung.kLieferantenBestellung);

                foreach (var initPos in InitLieferantenbestellungList)
                {
                    foreach (var pos in lieferantByBestellung)
                    {
                        if (pos.kLieferantenBestellungPos == initPos.kLieferantenBestellungPos
                            && pos.fMengeGeliefert != initPos.fMengeGeliefert)
                        {
                            this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                                .ShowMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Lieferantenbestellung_Aenderung,
                                    Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Lieferantenbestellung_Aenderung_Caption, MessageBoxButton.OK);

                            return;
                        }
                    }
                }
            }

            // Auto-assignment links each position that has a real article (kArtikel > 0) to a
            // supplier article of this supplier, creating and inserting one when none exists.
            if (cbArtikelAutomatischZuordnen.Checked)
            {
                // Caches supplier-article objects per article id, so several positions of the same
                // article reuse one object instead of constructing it again.
                var zugeordnete = new Dictionary<int, cylatroLiefartikel>();
                // Ensures the "not yet assigned" message appears at most once per save, even when
                // several articles lack an assignment.
                bool warning = true;
                var artikelschonvorhanden = oLieferantenBestellung.PositionenAlt.Where(position => position.Artikel.kArtikel > 0);
                foreach (cylatroLieferantenbestellungpos position in artikelschonvorhanden)
                {
                    if (!zugeordnete.TryGetValue(position.kArtikel, out var liefArtikel))
                    {
                        liefArtikel = new cylatroLiefartikel(position.kArtikel, oLieferantenBestellung.kLieferant);
                        zugeordnete[position.kArtikel] = liefArtikel;
                    }

                    // A key of zero or below means no supplier article exists yet, so one is
                    // filled from the position and the supplier and then inserted.
                    if (liefArtikel.kLiefArtikel <= 0)
                    {
                        if (warning)
                        {
                            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                                string.Format(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Artikel_Noch_Nicht_Zugeordnet,
                                    oLieferantenBestellung.Lieferant.cFirma, bPreisanfrage
                                        ? Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Teil_Preisanfrage
                                        : Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Teil_Bestellung), false);
                            warning = false;
                        }
                        liefArtikel.tArtikel_kArtikel = position.kArtikel;
                        liefArtikel.tLieferant_kLieferant = oLieferantenBestellung.Lieferant.kLieferant;
                        liefArtikel.fEKNetto = position.fEKNetto;
                        // Gross price is derived from net price and the VAT percentage, e.g. net
                        // 10.00 with fUST 19 gives 10 * (1 + 0.19) = 11.90.
                        liefArtikel.fEKBrutto = position.fEKNetto * (1 + position.fUST / 100);
                        liefArtikel.cLiefArtNr = position.cLieferantenArtNr;
                        // Uses the order's currency and falls back to the supplier's currency when
                        // the order's ISO code is empty.
                        liefArtikel.cWaehrung = oLieferantenBestellung.cWaehrungISO.Length > 0
                            ? oLieferantenBestellung.cWaehrungISO
                            : oLieferantenBestellung.Lieferant.cWaehrungISO;
                        liefArtikel.nMindestAbnahme = 0;
                        liefArtikel.nAbnahmeIntervall = 0;
                        liefArtikel.fLagerbestand = 0;
                        liefArtikel.nLieferzeit = oLieferantenBestellung.Lieferant.nLieferzeit;
                        liefArtikel.nDropShipping = 0;
                        liefArtikel.nDropShippingStandard = 0;
                        liefArtikel.cName = position.cName;
                        liefArtikel.nLagerBeachten = 0;
                        liefArtikel.fMwSt = FillLiefMwSt(oLieferantenBestellung.Lieferant.kLieferant, position.Artikel.Steuerklasse.kSteuerklasse);
                        // When the article is null or has no supplier articles, the new entry
                        // becomes the standard supplier article; the dropshipping flags are set
                        // only if the supplier is a dropshipping supplier.
                        if (liefArtikel.Artikel?.Lieferantenartikel.IsNullOrEmpty() ?? true)
                        {
                            liefArtikel.IstStandardLieferantenartikel = true;
                            if (liefArtikel.Lieferant?.IstDropshippingLieferant ?? false)
                            {
                                liefArtikel.IstDropshippingLieferbar = true;
                                liefArtikel.IstStandardDropshippingLieferant = true;
                            }
                        }
                        liefArtikel.insertInDB();
                    }
                    
                    // Every processed position gets the supplier-article key, whether it was just
                    // created or already existed.
                    position.addOrSetMember("kLiefArtikel", liefArtikel.kLiefArtikel);
                }
            }

            // An order without positions is refused with a message; no database writes have
            // happened at this point.
            if (oLieferantenBestellung.PositionenAlt.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Bestellung_Mindestens_Ein_Artikel_Fehler);
                return;
            }

            // Print, email or fax output is allowed only for released orders; price inquiries are
            // exempt from this rule.
            if ((cbDruck.Checked ||
                 cbEmail.Checked ||
                 cbFax.Checked)
                && !cbFreigabe.Checked
                && !bPreisanfrage)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Ausgeben_Nur_Freigegebene_Bestellungen_Fehler);
                return;
            }

            // Price inquiries get their status before the address writes; the status block further
            // down sets it again.
            if (bPreisanfrage)
            {
                oLieferantenBestellung.SetStatus(galviVia.Status.Preisanfrage);
            }

            //Lieferant
            oLieferantenBestellung.kLieferant = oLieferantenBestellung.Lieferant.kLieferant;
            // The contact record gets the supplier key plus the company and address fields typed
            // into the form.
            oLieferantenBestellung.Ansprechpartner.kLieferant = oLieferantenBestellung.Lieferant.kLieferant;
            oLieferantenBestellung.Ansprechpartner.cFirma = tbFirma.Text;
            oLieferantenBestellung.Ansprechpartner.cFirmenZusatz = oLieferantenBestellung.Lieferant.cFirmenZusatz;
            oLieferantenBestellung.Ansprechpartner.cStrasse = tbStrasse.Text;
            oLieferantenBestellung.Ansprechpartner.cAdresszusatz = tbAZusatz.Text;
            oLieferantenBestellung.Ansprechpartner.cPLZ = tbPLZ.Text;
            oLieferantenBestellung.Ansprechpartner.cOrt = tbOrt.Text;
            oLieferantenBestellung.Ansprechpartner.cBundesland = tbBundesland.Text;
            // With no selected country the contact stores an empty ISO code, whereas the delivery
            // address keeps its previous country.
            oLieferantenBestellung.Ansprechpartner.cLandISO = cmbLand.SelectedValue == null ? "" : cmbLand.SelectedValue.ToString();
            oLieferantenBestellung.Ansprechpartner.cTel = tbTel.Text;
            oLieferantenBestellung.Ansprechpartner.cFax = tbFax.Text;
            oLieferantenBestellung.Ansprechpartner.cMobil = tbMobil.Text;
            oLieferantenBestellung.Ansprechpartner.cMail = tbEmail.Text;
            // A selected mail recipient overwrites the contact name fields and the mail address
            // taken from tbEmail; supplier and contact-person objects carry these values under
            // different property names, and any other value type leaves the textbox values.
            if (cmbMailAn.SelectedItem != null)
            {
                var sobj = ((cylatroComboBoxFilterItem)cmbMailAn.SelectedItem).ValueObject;
                if (sobj is cylatroLieferant)
                {
                    var lieferant = (cylatroLieferant)sobj;
                    oLieferantenBestellung.Ansprechpartner.cAnsprechpartnerAnrede = lieferant.cAnrede;
                    oLieferantenBestellung.Ansprechpartner.cAnsprechpartnerName = lieferant.cNachname;
                    oLieferantenBestellung.Ansprechpartner.cAnsprechpartnerVorname = lieferant.cVorname;
                    oLieferantenBestellung.Ansprechpartner.cMail = lieferant.cEMail;
                }
                else if (sobj is cylatroAnsprechpartner)
                {
                    var lieferant = (cylatroAnsprechpartner)sobj;
                    oLieferantenBestellung.Ansprechpartner.cAnsprechpartnerAnrede = lieferant.cAnrede;
                    oLieferantenBestellung.Ansprechpartner.cAnsprechpartnerName = lieferant.cName;
                    oLieferantenBestellung.Ansprechpartner.cAnsprechpartnerVorname = lieferant.cVorName;
                    oLieferantenBestellung.Ansprechpartner.cMail = lieferant.cMail;
                }
            }

            // The order's own FilledFromDB flag decides here: a new order inserts the contact and
            // stores the returned key, while a loaded order updates the existing contact record.
            if (!oLieferantenBestellung.FilledFromDB)
            {
                oLieferantenBestellung.kLieferantenBestellungLieferant = oLieferantenBestellung.Ansprechpartner.insertInDB();
            }
            else
            {
                oLieferantenBestellung.Ansprechpartner.updateInDB();
            }

            //Lieferadresse
            oLieferantenBestellung.Lieferadresse.cFirma = tbLiefFirma.Text;
            oLieferantenBestellung.Lieferadresse.cFirmenZusatz = tbLiefFirmaZusatz.Text;
            oLieferantenBestellung.Lieferadresse.cAnrede = tbLiefAnrede.Text;
            oLieferantenBestellung.Lieferadresse.cTitel = tbLiefTitel.Text;
            oLieferantenBestellung.Lieferadresse.cVorname = tbLiefVorname.Text;
            oLieferantenBestellung.Lieferadresse.cNachname = tbLiefName.Text;
            oLieferantenBestellung.Lieferadresse.cKundennummer = tbKundenNr.Text;
            oLieferantenBestellung.Lieferadresse.cAdresszusatz = tbLiefAdresszusatz.Text;
            oLieferantenBestellung.Lieferadresse.cStrasse = tbLiefStrasse.Text;
            oLieferantenBestellung.Lieferadresse.cPLZ = tbLiefPLZ.Text;
            oLieferantenBestellung.Lieferadresse.cOrt = tbLiefOrt.Text;
            oLieferantenBestellung.Lieferadresse.cBundesland = tbLiefBundesland.Text;
            // The delivery country changes only when a value is selected; otherwise the previous
            // country stays.
            if (cmbLieferland.SelectedValue != null)
            {
                oLieferantenBestellung.Lieferadresse.cLandISO = cmbLieferland.SelectedValue.ToString();
            }
            oLieferantenBestellung.Lieferadresse.cMail = tbLiefEmail.Text;
            oLieferantenBestellung.Lieferadresse.cTel = tbLiefTel.Text;
            oLieferantenBestellung.Lieferadresse.cFax = tbLiefFax.Text;
            oLieferantenBestellung.Lieferadresse.cMobil = tbLiefMobil.Text;

            // Unlike the contact, insert versus update here follows the delivery address's own
            // FilledFromDB flag; a fresh insert stores the returned key on the order.
            if (!oLieferantenBestellung.Lieferadresse.FilledFromDB)
            {
                oLieferantenBestellung.kLieferantenBestellungLA = oLieferantenBestellung.Lieferadresse.insertInDB();
            }
            else
            {
                oLieferantenBestellung.Lieferadresse.updateInDB();
            }

            //Rechnungsadresse
            var tfirma = (cylatroFirma)((cylatroComboBoxFilterItem)cbFirma.SelectedItem).ValueObject;

            oLieferantenBestellung.Rechnungsadresse.cFirma = tfirma.cName;
            // Fields the company record does not provide are cleared rather than kept from an
            // earlier save.
            oLieferantenBestellung.Rechnungsadresse.cAdresszusatz = string.Empty;
            oLieferantenBestellung.Rechnungsadresse.cFax = tfirma.cFax;
            oLieferantenBestellung.Rechnungsadresse.cFirmenZusatz = string.Empty;
            oLieferantenBestellung.Rechnungsadresse.cLandISO = tfirma.Land.cISO;
            oLieferantenBestellung.Rechnungsadresse.cMail = tfirma.cEMail;
            oLieferantenBestellung.Rechnungsadresse.cMobil = string.Empty;
            oLieferantenBestellung.Rechnungsadresse.cOrt = tfirma.cOrt;
            oLieferantenBestellung.Rechnungsadresse.cPLZ = tfirma.cPLZ;
            oLieferantenBestellung.Rechnungsadresse.cStrasse = tfirma.cStrasse;
            oLieferantenBestellung.Rechnungsadresse.cTel = tfirma.cTel;

            // Insert or update follows the billing address's own FilledFromDB flag, mirroring the
            // delivery address.
            if (!oLieferantenBestellung.Rechnungsadresse.FilledFromDB)
            {
                oLieferantenBestellung.kLieferantenBestellungRA = oLieferantenBestellung.Rechnungsadresse.insertInDB();
            }
            else
            {
                oLieferantenBestellung.Rechnungsadresse.updateInDB();
            }
            // Supplier key, language and currency are always re-taken from the supplier, replacing
            // whatever the order held before.
            oLieferantenBestellung.kLieferant = oLieferantenBestellung.Lieferant.kLieferant;
            oLieferantenBestellung.kSprache = oLieferantenBestellung.Lieferant.kSprache;
            oLieferantenBestellung.cWaehrungISO = oLieferantenBestellung.Lieferant.cWaehrungISO;
            // If the textbox still shows its localized placeholder text, an empty comment is
            // stored instead of that text.
            oLieferantenBestellung.cInternerKommentar = tbInternerKommentar.Text != Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Interner_Kommentar
                ? tbInternerKommentar.Text
                : "";

            // The print remark follows the same placeholder rule: the placeholder caption is
            // stored as an empty string.
            if (tbDruckAnmerkungen.Text != Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_TextBox_Druckanmerkung)
            {
                oLieferantenBestellung.cDruckAnmerkung = tbDruckAnmerkungen.Text;
            }
            else
            {
                oLieferantenBestellung.cDruckAnmerkung = string.Empty;
            }

            //Status
            if (bPreisanfrage)
            {
                oLieferantenBestellung.SetStatus(galviVia.Status.Preisanfrage);
            }
            else if (cbFreigabe.Checked)
            {
                // For released orders only a numeric status of at most 5 is raised to Bestellt; a
                // higher status stays unchanged.
                if ((int)oLieferantenBestellung.nStatus <= 5)
                {
                    oLieferantenBestellung.SetStatus(galviVia.Status.Bestellt);
                }
            }
            else
            {
                // Unreleased orders are set to open only when they have no status yet (zero or
                // below); an existing status is kept.
                if (oLieferantenBestellung.nStatus <= 0)
                {
                    oLieferantenBestellung.SetStatus(galviVia.Status.BESTELLUNG_STATUS_OFFEN);
                }
            }

            // The creation time is set only on the first save of a new order.
            if (!oLieferantenBestellung.FilledFromDB)
            {
                oLieferantenBestellung.dErstellt = DateTime.Now;
            }

            // The order's company key comes from the company selected for the billing address.
            oLieferantenBestellung.kFirma = tfirma.kFirma;

            // The target is either a warehouse or a customer, and the other key is cleared; if
            // neither radio button is checked, both keys stay unchanged.
            if (rbLager.Checked)
            {
                oLieferantenBestellung.kLager = oWarenLagerSelected.kWarenLager;
                oLieferantenBestellung.kKunde = 0;
            }
            else if (rbKunde.Checked)
            {
                oLieferantenBestellung.kLager = 0;
                oLieferantenBestellung.kKunde = oKundeSelected.kKunde;
            }

            // Only new orders draw an own number, per company, from the price-inquiry range when
            // the status is Preisanfrage and from the order range otherwise.
            if (!oLieferantenBestellung.FilledFromDB)
            {
                if (oLieferantenBestellung.nStatus == galviVia.Status.Preisanfrage)
                {
                    oLieferantenBestellung.cEigeneBestellnummer =
                        cylatroLieferantenbestellung.GetPreisanfragenummer(oLieferantenBestellung.kFirma);
                }
                else
                {
                    oLieferantenBestellung.cEigeneBestellnummer =
                        cylatroLieferantenbestellung.GetLieferantenBestellnummer(oLieferantenBestellung.kFirma);
                }
            }

            //Lieferdatum
            bool bLiefzeitGeandert = DateTime.Compare(oLieferantenBestellung.dLieferdatum, dtpLieferdatum.Value) != 0;
            // The change flag is computed just above, before this assignment overwrites the old
            // header date, so the comparison uses the previous value.
            oLieferantenBestellung.dLieferdatum = dtpLieferdatum.Value;
            oLieferantenBestellung.cBezugsAuftragsNummer = tbLiefBezugsAuftragsNummer.Text;
            oLieferantenBestellung.nDropShipping = 0;
            oLieferantenBestellung.cFremdbelegnummer = txtFremdbelegnummer.Text;
            // The exchange factor comes from the supplier's currency; this runs after the
            // addresses have already been written.
            oLieferantenBestellung.fFaktor = cylatroWaehrung.GetWaehrungOrThrow(oLieferantenBestellung.Lieferant.cWaehrungISO).fFaktor;

            // Loaded orders are edited in place; new orders record the logged-in user and take the
            // key returned by SpLieferantenBestellungErstellen, which the positions and output
            // below depend on.
            if (oLieferantenBestellung.FilledFromDB)
            {
                StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(oLieferantenBestellung);
                istNeuEmpfang = false;
            }
            else
            {
                oLieferantenBestellung.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
                oLieferantenBestellung.kLieferantenBestellung = StoredProceduresWrapper.SpLieferantenBestellungErstellen(oLieferantenBestellung);
            }

            // Price inquiries publish a document event, labelled as a modification for loaded
            // orders and as a new document otherwise.
            if (bPreisanfrage || oLieferantenBestellung.nStatus == galviVia.Status.Preisanfrage)
            {
                DiContainer.Instance.GetInstance<IDMSEventPublisher>().PublishSupplierPriceInquiryFireAndForget(
                    new LieferantenBestellungKey(oLieferantenBestellung.kLieferantenBestellung),
                    oLieferantenBestellung.FilledFromDB ? "MODIFICATION" : "NEW_DOCUMENT",
                    DateTime.Now);
            }

            //Positions-Lieferdatum
            if (bLiefzeitGeandert && oLieferantenBestellung.PositionenAlt.Any(pos => pos.dLieferdatum != dtpLieferdatum.Value))
            {
                // Asks only when the header date changed and at least one position has a different
                // date; any answer other than Yes leaves the position dates as they are.
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().
                        ShowMessage(string.Format(
                                   Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Lieferdaten_Position_Datum,
                                   dtpLieferdatum.Value), null,
                               MessageBoxButton.YesNo, MessageBoxIcon.Question) != WawiDialogResult.Yes)
                {
                    bLiefzeitGeandert = false;
                }
            }

            //Positionen in Datenbank
            foreach (cylatroLieferantenbestellungpos pos in oLieferantenBestellung.PositionenAlt)
            {
                // Each position gets the order key, which new orders only received from the create
                // call above; the date is overwritten only when the user confirmed.
                pos.kLieferantenBestellung = oLieferantenBestellung.kLieferantenBestellung;
                if (bLiefzeitGeandert)
                {
                    pos.dLieferdatum = dtpLieferdatum.Value;
                }
            }

            // Synchronization runs only after every position carries the order key.
            oLieferantenBestellung.PositionenAlt.SyncWithDatabase();

            //Ausgabe
            if (cbDruck.Checked || cbEmail.Checked || cbFax.Checked)
            {
                // The output element depends on the mode: an order document, or a price-inquiry
                // document for price inquiries.
                IAusgabeElement ausgabeElement;
                if (!bPreisanfrage)
                {
                    ausgabeElement = new LieferantenbestellungAusgabeElement(oLieferantenBestellung.kLieferantenBestellung);
                }
                else
                {
                    ausgabeElement = new LieferantenPreisanfrageAusgabeElement(oLieferantenBestellung.kLieferantenBestellung);
                }

                // Output modes are combined as flags, e.g. print and fax checked gives Drucken |
                // Fax; email is added only when a recipient with a non-empty value is selected.
                var ausgabeMode = default(AusgabeModus);
                if (cbDruck.Checked)
                {
                    ausgabeMode |= AusgabeModus.Drucken;
                }

                if (cbEmail.Checked && cmbMailAn.SelectedItem != null && !string.IsNullOrEmpty(((cylatroComboBoxFilterItem)cmbMailAn.SelectedItem).Value))
                {
                    ausgabeMode |= AusgabeModus.Email;
                }

                if (cbFax.Checked)
                {
                    ausgabeMode |= AusgabeModus.Fax;
                }

                var ausgabeEinstellungen = new AusgabeEinstellungen(ausgabeElement, ausgabeMode, Vorlagenset);

                // The selected recipient becomes the mail address; an empty value switches the
                // mail part off.
                if (cbEmail.Checked && cmbMailAn.SelectedItem != null)
                {
                    ausgabeEinstellungen.Mailen.Recipient = ((cylatroComboBoxFilterItem)cmbMailAn.SelectedItem).Value;
                    if (string.IsNullOrEmpty(ausgabeEinstellungen.Mailen.Recipient))
                    {
                        ausgabeEinstellungen.Mailen.IstAktiv = false;
                    }
                }

                AusgabeController.Instance.Execute(ausgabeElement, ausgabeEinstellungen);
                // After output, a status below InBearbeitung is raised to it, and the order is
                // saved again.
                if (oLieferantenBestellung.nStatus <= galviVia.Status.InBearbeitung)
                {
                    oLieferantenBestellung.SetStatus(galviVia.Status.InBearbeitung);
                }
                StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(oLieferantenBestellung);
            }

            // For delivery to a customer, a lower status is raised to Dropshipping; with output
            // checked, it sets InBearbeitung and runs the dropshipping delivery note query,
            // otherwise it saves the order directly.
            if (rbKunde.Checked)
            {
                if (oLieferantenBestellung.nStatus <=
                    galviVia.Status.Dropshipping)
                {
                    oLieferantenBestellung.SetStatus(galviVia.Status.Dropshipping);
                }
                if (cbEmail.Checked
                    || cbDruck.Checked
                    || cbFax.Checked)
                {
                    oLieferantenBestellung.setzeStatusInBearbeitung();
                    abfrageDropshippingLieferschein(
                        new List<cylatroLieferantenbestellung>() { oLieferantenBestellung, });
                }
                else
                {
                    StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(oLieferantenBestellung);
                }
            }

            // New orders dispatch the created status; edited orders may instead be offered the
            // inbound update below.
            if (istNeuEmpfang)
            {
                oLieferantenBestellung.DispatchStatusErstellt(true);
            }

            // The inbound update is offered only for edited orders whose check before saving
            // returned Ok.
            if (!istNeuEmpfang && updateCheck == InboundUpdateCheckResult.Ok)
            {
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().
                        ShowMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellung_DRADERIO_Update_MessageText, Resources.LieferantenBestellungManuellExResources.LieferantenBestellung_DRADERIO_Update_Title,
                            MessageBoxButton.YesNo, MessageBoxIcon.Question, WawiDialogResult.Yes, MessageBoxAutoHideMode.NotDefaultButton, new MessageBoxAutoHideKey(nameof(LieferantenBestellungManuellEx) + "_DRADERIO_Update_HideKey")) == WawiDialogResult.Yes)
                {
                    // A failed inbound update is only reported through its message; the order
                    // stays saved.
                    UpdateInboundResult updateInboundResult = InboundService.UpdateInbound(inboundId);
                    if (updateInboundResult.HasError)
                    {
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().
                            ShowMessage(updateInboundResult.Message, Resources.LieferantenBestellungManuellExResources.LieferantenBestellung_DRADERIO_Update_Error_Title);
                    }
                }
            }
        }
        else
        {
            // The narrow update reloads the order by its key, so other edits in the form are
            // dropped and only the two fields below are written.
            oLieferantenBestellung = new cylatroLieferantenbestellung(oLieferantenBestellung.kLieferantenBestellung);

            oLieferantenBestellung.cInternerKommentar = tbInternerKommentar.Text != Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Interner_Kommentar
                ? tbInternerKommentar.Text
                : "";
            oLieferantenBestellung.cBezugsAuftragsNummer = tbLiefBezugsAuftragsNummer.Text;

            StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(oLieferantenBestellung);
        }

        // Both branches trigger the status update procedure when the status is InBearbeitung,
        // Teilgeliefert or the numeric value 650.
        if (oLieferantenBestellung.nStatus == galviVia.Status.InBearbeitung ||
            oLieferantenBestellung.nStatus == galviVia.Status.Teilgeliefert ||
            (int)oLieferantenBestellung.nStatus == 650)
        {
            Lieferantenbestellung_spLieferantenBestellungStatusUpdate(oLieferantenBestellung.kLieferantenBestellung, 0, 0, null);
        }
        // Both branches then dispatch the status change and close the dialog with OK.
        oLieferantenBestellung.DispatchStatusChange();

        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }

    #endregion
}
