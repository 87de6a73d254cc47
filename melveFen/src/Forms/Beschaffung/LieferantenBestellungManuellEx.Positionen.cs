/*
 * Drives the order-position and address part of a manual supplier order form. Choosing a contact
 * or a warehouse copies its phone, mail and address data into the form's text boxes. The warehouse
 * and customer radio buttons switch which delivery source can be edited. Position-list actions
 * (add free position, delete, move, in-cell edit) change `oLieferantenBestellung.PositionenAlt`,
 * then mostly re-run the minimum-quantity surcharge check, refresh the total and call `FakeEdit`.
 * Quantity edits go through `CalculateMenge`, which enforces minimum order quantity, divisibility
 * and order interval. `executeWorkflows` compares the list with `_initialMengen` to decide which
 * change notifications to send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

using System.Windows.Forms;

using talteNor.cylatroListViewEx;

using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;

using talteNor.cylatroForm;
using talteNor;
using melveFen.Forms.Marktplatzverwaltung;
using melveFen.Forms.Marktplatzverwaltung.AmazonForms;
using melveFen.Forms.Amazon.PlattformVerwaltung;
using CYLATRO.Ausgabe;
using System.Xml.Linq;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;

using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Beschaffung
{
    public partial class LieferantenBestellungManuellEx : cylatroForm, ILocalizable
    {
        /// <summary>
        /// The selected entry holds either a contact person or the supplier itself. For a contact,
        /// only non-empty fields overwrite the boxes, so a contact without a fax keeps whatever fax
        /// text was shown before.
        /// </summary>
        private void cmbMailAn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cylatroComboBoxFilterItem selectedItem = (cylatroComboBoxFilterItem)cmbMailAn.SelectedItem;
            cylatroAnsprechpartner ansprechpartner = selectedItem.ValueObject as cylatroAnsprechpartner;
            if (ansprechpartner != null)
            {
                if (ansprechpartner.cTel != "")
                {
                    tbTel.Text = ansprechpartner.cTel;
                }
                if (ansprechpartner.cFax != "")
                {
                    tbFax.Text = ansprechpartner.cFax;
                }
                if (ansprechpartner.cMobil != "")
                {
                    tbMobil.Text = ansprechpartner.cMobil;
                }
                if (ansprechpartner.cMail != "")
                {
                    tbEmail.Text = ansprechpartner.cMail;
                }
            }
            else
            {
                // The first selection that is not a contact is ignored once and clears the flag.
                // Every later supplier selection overwrites all four boxes.
                if (firstCall)
                {
                    firstCall = false;
                    return;
                }
                cylatroLieferant oLieferant = selectedItem.ValueObject as cylatroLieferant;
                if (oLieferant != null)
                {
                    // The supplier's direct-dial number wins over the central number when present.
                    // Mobile is cleared because the supplier data offers no mobile value here.
                    tbTel.Text = oLieferant.cTelZentralle;
                    if (!String.IsNullOrEmpty(oLieferant.cTelDurchwahl))
                    {
                        tbTel.Text = oLieferant.cTelDurchwahl;
                    }
                    tbFax.Text = oLieferant.cFax;
                    tbMobil.Text = String.Empty;
                    tbEmail.Text = oLieferant.cEMail;
                }
            }
        }

        /// <summary>
        /// Copies the chosen warehouse's delivery address and contact data into the delivery
        /// fields. Title, company addition and mobile are cleared, since the warehouse supplies no
        /// values for them.
        /// </summary>
        private void cbWarenLager_SelectedIndexChanged(object sender, EventArgs e)
        {
            cylatroComboBoxFilterItem selectedItem = (cylatroComboBoxFilterItem)cbWarenLager.SelectedItem;
            // The cast assumes every entry holds a cylatroWarenlager. Any other value throws here.
            oWarenLagerSelected = (cylatroWarenlager)selectedItem.ValueObject;
            tbLiefAnrede.Text = oWarenLagerSelected.cAnsprechpartnerAnrede;
            tbLiefTitel.Text = String.Empty;
            tbLiefFirma.Text = oWarenLagerSelected.cEmpfaengerFirma;
            tbLiefFirmaZusatz.Text = String.Empty;
            tbLiefVorname.Text = oWarenLagerSelected.cAnsprechpartnerVorname;
            tbLiefName.Text = oWarenLagerSelected.cAnsprechpartnerName;
            tbLiefAdresszusatz.Text = oWarenLagerSelected.cAdresszusatz;
            tbLiefStrasse.Text = oWarenLagerSelected.cStrasse;
            tbLiefPLZ.Text = oWarenLagerSelected.cPLZ;
            tbLiefOrt.Text = oWarenLagerSelected.cOrt;
            tbLiefBundesland.Text = oWarenLagerSelected.cBundesland;
            // The warehouse stores its country by name, but the combo box is keyed by ISO code, so
            // the name is first resolved through the country list.
            cmbLieferland.SelectedValue = cylatroLandList.FindByName(oWarenLagerSelected.cLand).FirstOrEmpty().cISO;
            tbLiefEmail.Text = oWarenLagerSelected.cAnsprechpartnerEMail;
            tbLiefFax.Text = oWarenLagerSelected.cAnsprechpartnerFax;
            tbLiefTel.Text = oWarenLagerSelected.cAnsprechpartnerTel;
            tbLiefMobil.Text = String.Empty;
        }

        private void rbLager_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, so work is done only for the
            // newly checked button.
            if (rbLager.Checked)
            {
                tbKunde.Text = string.Empty;
                tbKunde.ReadOnly = false;
                cbKundenAdresse.Items.Clear();
                cbKundenAdresse.Enabled = false;
                this.btnKundeNeu.Enabled = false;
                this.cbWarenLager.Enabled = true;
                this.oKundeSelected = null;
                // Called directly with null arguments; the handler ignores them and reads
                // `cbWarenLager.SelectedItem`, so the delivery address is reloaded from the
                // current warehouse entry.
                this.cbWarenLager_SelectedIndexChanged(null, null);
            }
        }

        private void rbKunde_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, so the button is enabled exactly while customer
            // delivery is not chosen.
            this.btnLARA.Enabled = !this.rbKunde.Checked;
            if (rbKunde.Checked)
            {
                this.cbWarenLager.Enabled = false;
                this.tbKunde.ReadOnly = true;
                this.cbKundenAdresse.Enabled = true;
                this.btnKundeNeu.Enabled = true;
                this.oWarenLagerSelected = null;

                // An order not loaded from the database starts the new-customer flow and leaves
                // the address combo enabled. A loaded order looks up its stored customer by
                // `kKunde` and then locks the address combo.
                if (!this.oLieferantenBestellung.FilledFromDB)
                {
                    this.btnKundeNeu_Click(null, null);
                    return;
                }
                this.FindeKunde(this.oLieferantenBestellung.kKunde);
                this.cbKundenAdresse.Enabled = false;
            }
        }

        private void tbArtNr_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the article-number box starts the supplier article lookup.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                this.FindLiefArtikel();
            }
        }

        private void tbArtNr_Leave(object sender, EventArgs e)
        {
            // Leaving the box searches only when the text differs from its initial value, so
            // tabbing through an untouched box does not start a lookup.
            if (tbArtNr.Text != this.tbArtNr.initialValue)
            {
                this.FindLiefArtikel();
            }
        }

        private void btnAddArticle_Click(object sender, EventArgs e)
        {
            // Resets the box to its initial value before running the lookup, so the lookup is done
            // with that value rather than with typed text.
            tbArtNr.Text = this.tbArtNr.initialValue;
            this.FindLiefArtikel();
        }

        //******* Delete + Add Item + Freiposition ********************************************

        private void btnFreiposition_Click(object sender, EventArgs e)
        {
            // The new free position for the current supplier passes through the VAT special-case
            // handling before the total is recalculated.
            this.ProcessMehrwertSteuerSpecialCases(this.oLieferantenBestellung.PositionenAlt.AddFreiPosition(oLieferantenBestellung.Lieferant));
            this.refreshTotal();
            this.FakeEdit();
        }

        private void genericDelete_Click(object sender, EventArgs e)
        {
            // Each selected list object is removed from the order's position list; the cast
            // assumes every selected object is an order position.
            foreach (cylatroObject obj in lvBestellPos.SelectedCYLATROObjects)
            {
                ((prireTec.cylatroObjectList<prireTec.classes.solsaTec.cylatroLieferantenbestellungpos>)this.oLieferantenBestellung.PositionenAlt).Remove((prireTec.classes.solsaTec.cylatroLieferantenbestellungpos)obj);
            }
            // den alten Mindermengenzuschlag löschen und danach evtl neu anlegen
            this.oLieferantenBestellung.checkMindermengenzuschlag((bool)cbAutoVersand.Checked);
            // The surcharge check runs before `refreshTotal`, so the total includes any surcharge
            // that was removed or re-added.
            this.FakeEdit();
            this.refreshTotal();

            // Drop shipping is re-checked because removing positions can change whether it still
            // applies.
            CheckeDropShipping();
        }

        private void genericUp_Click(object sender, EventArgs e)
        {
            // -1 moves the selection one row up.
            this.MoveSelectedPosition(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // +1 moves the selection one row down.
            this.MoveSelectedPosition(1);
        }

        /// <summary>
        /// Moves one position by `nOffset` rows. Nothing happens unless exactly one row is
        /// selected, or when `PositionMoveResolver` finds no partner for that view index and
        /// offset.
        /// </summary>
        private void MoveSelectedPosition(int nOffset)
        {
            if (lvBestellPos.SelectedIndices.Count != 1)
            {
                return;
            }

            int selectedViewIndex = lvBestellPos.SelectedIndices[0];
            prireTec.classes.solsaTec.cylatroLieferantenbestellungpos item1;
            prireTec.classes.solsaTec.cylatroLieferantenbestellungpos item2;
            // Partners are resolved from the list view's current row order, which can differ from
            // the underlying list order when a column is sorted.
            if (!PositionMoveResolver.TryGetMovePartners(
                    lvBestellPos.DataObjectList.Cast<prireTec.classes.solsaTec.cylatroLieferantenbestellungpos>().ToList(),
                    selectedViewIndex,
                    nOffset,
                    out item1,
                    out item2))
            {
                return;
            }

            // The swap is done in the order's own position list; the view is then rebuilt from it.
            this.oLieferantenBestellung.PositionenAlt.Swap(item1, item2);
            this.ResetArtNrSearch();
            // Sorting is reset so the rebuilt view shows the list order, where the swap is
            // visible.
            lvBestellPos.ResetSorting();
            lvBestellPos.setDataObjectList(this.oLieferantenBestellung.PositionenAlt, false);
            lvBestellPos.UnselectAll();
            refreshTotal();
            this.FakeEdit();
            // Reselects the moved position at its new list index. If it is not found, the expected
            // index is used instead, e.g. view index 2 with offset -1 gives 1.
            int idx = this.oLieferantenBestellung.PositionenAlt.IndexOf(item1);
            if (idx < 0)
            {
                idx = selectedViewIndex + nOffset;
            }
            // The bounds check keeps a move from the first or last row from selecting a row that
            // does not exist.
            if (idx >= 0 && idx < lvBestellPos.Items.Count)
            {
                var lvi = lvBestellPos.getLVI(idx);
                lvi.Selected = true;
            }

            lvBestellPos.Refresh();
        }

        private void lvBestellPos_SubItemBeginEditing(object sender, cylatroSubItemEventArgs e)
        {
            // Handle bestätigt as boolean checkbox - convert value to "1" or "0" for editor
            if (e.Header.HeaderID == 18) // Bestätigt
            {
                var pos = (cylatroLieferantenbestellungpos)e.Object;
                // The editor works on the text "1" or "0". The end-editing handler for header 18
                // turns "1" back into true.
                e.Item.SubItems[e.SubItem].Text = pos.nPositionBestaetigt ? "1" : "0";
            }
        }

        private void lvBestellPos_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // Dispatches on the edited column's header ID. Invalid numbers show a four-second
            // tooltip and set `e.Cancel` so the edit is rejected.
            double output = 0;

            if (e.Header.HeaderID == 5) // fMenge
            {
                double dOutput;
                if (cylatroLocalizer.TryParseDouble(e.DisplayText, out dOutput))
                {
                    // The typed quantity is corrected by `CalculateMenge`, and the corrected value
                    // replaces the display text. For example, 7 with an order interval of 5
                    // becomes 10.
                    e.DisplayText = this.CalculateMenge(e.Object, (decimal)dOutput).ToString();
                    lvBestellPos.refreshData(false);
                }
                else
                {
                    oToolTip.Show(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Keine_Gueltige_Zahl, lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                    e.Cancel = true;
                }
            }
            else if (e.Header.HeaderID == 14) // fVPEMenge
            {
                double dOutput;
                if (cylatroLocalizer.TryParseDouble(e.DisplayText, out dOutput))
                {
                    // Packaging-unit input is converted to pieces before validation. For example,
                    // 3 units with a unit quantity of 12 passes 36 to `CalculateMenge`, which
                    // stores the quantity.
                    this.CalculateMenge(e.Object, (decimal)dOutput * GetVpeMenge(e.Object)).ToString();
                    lvBestellPos.refreshData(false);
                    return;
                }
                oToolTip.Show(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Keine_Gueltige_Zahl, lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                e.Cancel = true;
            }
            else if (e.Header.HeaderID == 7) // Einkaufspreis pro Einheit
            {
                // Purchase price and the column with header ID 4 are only checked for being
                // numeric; this handler stores nothing for them.
                if (!cylatroLocalizer.TryParseDouble(e.DisplayText, out output))
                {
                    oToolTip.Show(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Keine_Gueltige_Zahl, lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.Header.HeaderID == 4) // dErwartetesLieferdatum
            {
                if (!cylatroLocalizer.TryParseDouble(e.DisplayText, out output))
                {
                    oToolTip.Show(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Keine_Gueltige_Zahl, lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.Header.HeaderID == 18) // Menge bestätigt (Yes/No)
            {
                var pos = (cylatroLieferantenbestellungpos)e.Object;
                // Only the exact text "1" counts as confirmed. `nHatPositionBestaetigt` marks that
                // the flag was set by the user.
                pos.nPositionBestaetigt = e.DisplayText == "1";
                e.Object.addOrSetMember("nHatPositionBestaetigt", 1);
                e.Item.SubItems[e.SubItem].Text = e.DisplayTextAfterValueMapping;
                return;
            }
            else if (e.Header.HeaderID == 15) // Bestätigte Menge
            {
                var pos = (cylatroLieferantenbestellungpos)e.Object;
                double value = 0;
                // Blank input is accepted and stored as 0, with no tooltip. `nHatBestaetigteMenge`
                // is set either way once the value is stored.
                if (!string.IsNullOrWhiteSpace(e.DisplayText) && !cylatroLocalizer.TryParseDouble(e.DisplayText, out value))
                {
                    oToolTip.Show(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Keine_Gueltige_Zahl, lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                    e.Cancel = true;
                    return;
                }
                pos.fBestaetigteMenge = value;
                e.Object.addOrSetMember("fBestaetigteMengeAnzeige", value);
                e.Object.addOrSetMember("nHatBestaetigteMenge", 1);
                return;
            }
            else if (e.Header.HeaderID == 16) // Bestätigter Preis
            {
                var pos = (cylatroLieferantenbestellungpos)e.Object;
                double value = 0;
                // Same rule as the confirmed quantity: blank stores 0, and `nHatBestaetigterPreis`
                // marks the price as entered.
                if (!string.IsNullOrWhiteSpace(e.DisplayText) && !cylatroLocalizer.TryParseDouble(e.DisplayText, out value))
                {
                    oToolTip.Show(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ToolTip_Keine_Gueltige_Zahl, lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                    e.Cancel = true;
                    return;
                }
                pos.fBestaetigterPreis = value;
                e.Object.addOrSetMember("fBestaetigterPreisAnzeige", value);
                e.Object.addOrSetMember("nHatBestaetigterPreis", 1);
                return;
            }
        }

        /// <summary>
        /// Aktualisert die Menge und überprüft ob diese den  Mindestbestellmengen oder Abnahmeintervallen entspricht.
        /// </summary>
        /// <param name="oObject">Objekt, welches aktualisiert werden soll.</param>
        /// <param name="menge">Gewünschte Menge</param>
        /// <returns>Menge nachdem die Einstellungen angewendet wurden.</returns>
        private decimal CalculateMenge(cylatroObject oObject, decimal menge)
        {
            // Articles whose `cTeilbar` is "Y" (in any case) accept fractional quantities. The
            // number mask replaces each underscore in the message resources, so message numbers
            // show four decimals or none.
            bool isTeilbar = string.Equals(oObject.GetStringOrDefault("cTeilbar"), "Y", StringComparison.OrdinalIgnoreCase);
            var kArtikel = oObject.GetInt32OrDefault("kArtikel");
            var mindestAbnahme = oObject.GetDecimalOrDefault("nMindestAbnahme", 0.0m);
            var artikelNr = oObject.GetStringOrDefault("cArtNr", null);
            var abnahmeIntervall = oObject.GetDecimalOrDefault("nAbnahmeIntervall", 0.0m);
            string numberMask = isTeilbar ? "N4" : "N0";
            string GetFormattedMessage(string message) => message.Replace("_", numberMask);

            List<string> messages = new List<string>();

            // Positive quantities below the minimum are raised to it. Zero and negative quantities
            // skip this step and the interval step. For example, minimum 10 with input 4 gives 10.
            if (menge < mindestAbnahme && menge > decimal.Zero)
            {
                menge = mindestAbnahme;

                messages.Add(string.Format(
                    GetFormattedMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Message_Mindestabnahmemenge),
                    artikelNr, mindestAbnahme, menge));
            }

            // Non-divisible articles are rounded to whole numbers. Decimal `Math.Round` rounds
            // halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            if (Math.Floor(menge) != menge && !isTeilbar)
            {
                menge = Math.Round(menge, 0);
                messages.Add(string.Format(
                    GetFormattedMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Message_Ungueltige_Eingabe),
                    menge));
            }

            if (abnahmeIntervall > decimal.Zero && (menge % abnahmeIntervall != decimal.Zero) && menge > decimal.Zero)
            {
                // Rounds up to the next interval multiple. For example, 10 with interval 6: 10 % 6
                // = 4, Ceiling(10/6) = 2, 2 × 6 = 12.
                menge = (Math.Ceiling(menge / abnahmeIntervall)) * abnahmeIntervall;
                messages.Add(string.Format(
                    GetFormattedMessage(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Message_Abnahmeintervall),
                    abnahmeIntervall, menge));
            }

            // All corrections made above are shown together in one plain (non-balloon) tooltip.
            if (messages.Any())
            {
                oToolTip.IsBalloon = false;
                oToolTip.Show(
                    string.Join(Environment.NewLine, messages),
                    lvBestellPos,
                    lvBestellPos.Width / 4,
                    lvBestellPos.Height / 2,
                    4000);
            }

            // The quantity is stored before tier prices are recalculated, because
            // `CalculateStaffelPreise` works from the position's new quantity.
            SetMenge(oObject, menge);

            ((cylatroLieferantenbestellungpos)oObject).CalculateStaffelPreise();

            return menge;
        }

        private void lvBestellPos_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // After an edit, a free position with both an article number and a name can be turned
            // into a new master article, if the user confirms.
            cylatroLieferantenbestellungpos oItem = (cylatroLieferantenbestellungpos)e.Object;

            // neuen Artikel anlegen
            if (oItem.nPosTyp == cylatroLieferantenbestellungpos.Positionstypen.Freiposition
                && !String.IsNullOrEmpty(e.Object.GetStringOrDefault("cArtNr"))
                && !String.IsNullOrEmpty(e.Object.GetStringOrDefault("cName"))
                && this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                    Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Freiposition_Editiert,
                    null,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                    CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question,
                    false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                String cArtNr = e.Object.GetStringOrDefault("cArtNr");

                // An article number that already exists in the master data stops the conversion.
                // The early return also skips the surcharge check and total refresh at the end.
                if (!String.IsNullOrWhiteSpace(cArtNr) && new jallaZa(cArtNr).kArtikel > 0)
                {
                    this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                        Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Artikelnummer_Bereits_In_Produktstammdaten,
                        false
                    );
                    return;
                }

                // The import dialog supplies the category, tax class and product group for the new
                // article.
                AmazonAngebotExArtikelImport dlg = new AmazonAngebotExArtikelImport(false);

                dlg.showBestandsCheckbox(false);
                dlg.showMitLagerBestandArbeitenCheckbox(true);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cylatroKategorie oKategorie = dlg.Kategorie;
                    cylatroSteuerklasse oSteuerklasse = dlg.Steuerklasse;
                    cylatroWarengruppe oWarengruppe = dlg.Warengruppe;

                    jallaZa oArtikel = new jallaZa();
                    oArtikel.cArtNr = e.Object.GetStringOrDefault("cArtNr");
                    oArtikel.cAktiv = "Y";
                    if (dlg.MitLagerBestandArbeiten)
                    {
                        oArtikel.cLagerAktiv = "Y";
                    }
                    else
                    {
                        oArtikel.cLagerAktiv = "N";
                    }
                    oArtikel.kSteuerklasse = oSteuerklasse.kSteuerklasse;
                    oArtikel.cLagerVariation = "N";
                    oArtikel.cLagerKleinerNull = "N";
                    oArtikel.fPackeinheit = 1.0;
                    oArtikel.dErstelldatum = System.DateTime.Now;
                    oArtikel.nDelete = 0;
                    // A product group is only set when the dialog returned a positive key.
                    if (oWarengruppe.kWarengruppe > 0)
                    {
                        oArtikel.kWarengruppe = oWarengruppe.kWarengruppe;
                    }

                    oArtikel.SetDefinitionNull();
                    oArtikel.insertInDB();

                    // The position is relinked to the new article and becomes an article position.
                    // The supplier article created for it is stored as a string in `kLiefArtikel`.
                    oItem.kArtikel = oArtikel.kArtikel;

                    oItem.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Artikel;

                    oItem.addOrSetMember("kLiefArtikel", this.oLieferantenBestellung.Lieferant.erzeugeLieferantenArtikel(oArtikel).ToString());

                    // The name typed into the free position becomes the article's description in
                    // the standard language.
                    jallaZabeschreibung oBeschreibung = new jallaZabeschreibung();
                    oBeschreibung.cName = e.Object.GetStringOrDefault("cName");
                    oBeschreibung.kArtikel = oArtikel.kArtikel;
                    oBeschreibung.kSprache = cylatroSpracheusedList.Standard.kSprache;
                    oBeschreibung.kShop = 0;
                    oBeschreibung.kPlattform = 1;
                    oBeschreibung.insertInDB();

                    // Links the new article to the category chosen in the dialog.
                    cylatroKategorieartikel oKatArtikel = new cylatroKategorieartikel();
                    oKatArtikel.kKategorie = oKategorie.kKategorie;
                    oKatArtikel.kArtikel = oArtikel.kArtikel;
                    oKatArtikel.insertInDB();
                }
            }

            // den alten Mindermengenzuschlag löschen und danach evtl neu anlegen
            this.oLieferantenBestellung.checkMindermengenzuschlag((bool)cbAutoVersand.Checked);
            // Every completed edit re-checks the surcharge, then refreshes the total and marks the
            // form edited.
            this.refreshTotal();
            this.FakeEdit();
        }

        /// <summary>
        /// Executes all registered workflows.
        /// </summary>
        private void executeWorkflows()
        {
            // `hasChanged` only becomes true for an edit instance, and then triggers one
            // `DispatchVorgangGeaendert` at the end.
            bool hasChanged = false;

            // Has order changed
            if (isEditInstance && this.oLieferantenBestellung.kLieferantenBestellung > 0)
            {
                // A saved order counts as changed when it is dirty, or when the number of
                // positions differs from the number of recorded initial quantities, e.g. after
                // adding or deleting a row.
                if (this.oLieferantenBestellung.IsDirty ||
                    (this.lvBestellPos.DataObjectList.Count != this._initialMengen.Count))
                {
                    hasChanged = true;
                }
            }

            // Check positions
            foreach (cylatroObject oObject in this.lvBestellPos.DataObjectList)
            {
                // Unsaved positions read -1, so they never pass the positive-key check below.
                int kLieferantenBestellungPos = oObject.GetInt32OrDefault("kLieferantenBestellungPos", -1);
                cylatroLieferantenbestellungpos oPosition = (cylatroLieferantenbestellungpos)oObject;

                // Change of position stack
                if (isEditInstance && kLieferantenBestellungPos > 0 && oPosition.IsDirty)
                {
                    hasChanged = true;
                }

                // Check quantity
                if (this._initialMengen.ContainsKey(kLieferantenBestellungPos))
                {
                    var dMenge = oObject.GetDoubleOrDefault("fMenge", 0);
                    var dInitialMenge = this._initialMengen[kLieferantenBestellungPos];

                    // Only a reduced quantity notifies the receiver, once per reduced position.
                    // For example, initial 10 and now 8 notifies, while now 12 does not.
                    if (dMenge < dInitialMenge)
                    {
                        cyteVo.cyteVo.NotifyReceiver(oPosition.Lieferantenbestellung, 0, cyteVo.NotifyArguments.SinglePosChanged);
                    }
                }
            }

            if (hasChanged)
            {
                this.oLieferantenBestellung.DispatchVorgangGeaendert();
            }
        }

        private void lvBestellPos_cylatroAfterColumnClick(cylatroAfterColumnClick e)
        {
            // A column click re-sorts the view, so the form is marked edited and the list
            // repainted.
            FakeEdit();
            lvBestellPos.Refresh();
        }

        private void lvBestellPos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item;
            int subIdx = lvBestellPos.GetSubItemAt(e.X, e.Y, out item);
            // Only positions without a linked article (`kArtikel` 0) allow a double-click edit of
            // article number, name and supplier article number.
            if (((cylatroLieferantenbestellungpos)item.Tag).kArtikel == 0)
            {
                cylatroListViewExHeader header = lvBestellPos.GetHeaderByIndex(subIdx);
                // Artikelnummer, Artikelbezeichnung, Lieferantenartikelnummer
                if (header.HeaderID == 1 || header.HeaderID == 2 || header.HeaderID == 3)
                {
                    // The cell's editable background colour is used as the marker that the cell
                    // may be edited.
                    if (item.SubItems[subIdx].BackColor == lvBestellPos.EditableCellColor)
                    {
                        lvBestellPos.StartEditing(new TextBox(), item, subIdx, true);
                    }
                }
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closes the form with a Cancel result.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
