/*
 * Handles the dropshipping part of a manual supplier order form. A customer is picked in a browser
 * dialog, and that customer's addresses are loaded into a combo box. The chosen address, or the
 * selected company's address, is then copied into the delivery fields. The code also runs
 * placeholder behaviour for two note boxes, allows email only when recipients exist, and refreshes
 * totals when auto-shipping is toggled. After asking the user, it can mark open dropshipping
 * delivery notes as shipped. The handlers share state through form fields such as oKundeSelected,
 * eStatus and the delivery text boxes: FindeKunde fills cbKundenAdresse, and its selection handler
 * fills the delivery fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using melveFen.Classes;
using melveFen.Forms.Browser;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using static prireTec.classes.solsaTec.galviVia;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Beschaffung
{
    // ReSharper disable once UnusedMember.Global
    public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm
    {
        private void btnKundeNeu_Click(object sender, EventArgs e)
        {
            // The browser is opened as a modal dialog in customer mode with single selection, so
            // at most one customer comes back.
            using (BrowserGen oBrowserGen = new BrowserGen(
                       new BrowserGenParams(
                       BrowserGen.jallaZaBrowserReturnMode.Kunden,
                       bAllowMultiple: false,
                       bIsDialog: true,
                       eLagerAktiv: BrowserGen.jallaZaLagerAktiv.Alle,
                       bIsDisplayMode: false,
                       bShowAllFilterMenus: false
                   )))
            {
                // Only the first selected customer is used. A cancelled dialog or an empty
                // selection checks rbLager instead, so the form does not stay on a customer option
                // with no customer loaded.
                if (oBrowserGen.ShowDialog() == DialogResult.OK && oBrowserGen.SelectedKunden.Count > 0)
                {
                    FindeKunde(oBrowserGen.SelectedKunden[0].kKunde);
                }
                else
                {
                    rbLager.Checked = true;
                }
            }
        }

        /// <summary>
        /// Loads the customer by key into oKundeSelected, shows a display name, and rebuilds the
        /// address list that feeds the delivery fields.
        /// </summary>
        private void FindeKunde(int kKunde)
        {
            this.oKundeSelected = new cylatroKunde();
            // kKunde is an int, so the interpolated SQL can only ever contain a number here.
            this.oKundeSelected.fillFromDB($"SELECT * FROM tKunde WHERE kKunde = {kKunde}");

            // Each present part is appended with a trailing space except the name. For example,
            // Anrede "Herr", an empty Vorname and Name "Muster" give "Herr Muster". Anrede and
            // Vorname without a Name leave a trailing space.
            string cBezeichnung = string.Empty;
            if (!string.IsNullOrEmpty(this.oKundeSelected.cAnrede)) cBezeichnung += this.oKundeSelected.cAnrede + " ";
            if (!string.IsNullOrEmpty(this.oKundeSelected.cVorname)) cBezeichnung += this.oKundeSelected.cVorname + " ";
            if (!string.IsNullOrEmpty(this.oKundeSelected.cName)) cBezeichnung += this.oKundeSelected.cName;
            this.tbKunde.Text = cBezeichnung;

            // Kundenadressen einlesen
            this.cbKundenAdresse.Enabled = true;
            // Clearing first keeps a second customer pick from mixing in addresses of the
            // previously chosen customer.
            this.cbKundenAdresse.Items.Clear();

            foreach (cylatroAdresse oAdresse in new cylatroAdresseList(this.oKundeSelected.kKunde))
            {
                this.cbKundenAdresse.Items.Add(
                    new cylatroComboBoxFilterItem($"{oAdresse.cName} {oAdresse.cStrasse} {oAdresse.cOrt}", null, oAdresse));
            }

            // The customer's own address is appended after the address list, so it is always the
            // last entry and the combo box never ends up empty.
            cylatroAdresse oLieferadresse = this.oKundeSelected.AdresseAlsCylatroAdresse;
            this.cbKundenAdresse.Items.Add(
                new cylatroComboBoxFilterItem($"{oLieferadresse.cName} {oLieferadresse.cStrasse} {oLieferadresse.cOrt}",
                    null, oLieferadresse));
            // After Clear the index is -1, so setting it to 0 changes the selection and raises
            // SelectedIndexChanged for the first entry.
            this.cbKundenAdresse.SelectedIndex = 0;
        }

        private void cbKundenAdresse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on every item being a cylatroComboBoxFilterItem carrying a
            // cylatroAdresse, which is what FindeKunde adds. An item of any other kind would throw
            // here.
            cylatroAdresse oAdresse = (cylatroAdresse)((cylatroComboBoxFilterItem)this.cbKundenAdresse.SelectedItem).ValueObject;
            this.tbLiefAnrede.Text = oAdresse.cAnrede;
            this.tbLiefFirma.Text = oAdresse.cFirma;
            this.tbLiefFirmaZusatz.Text = oAdresse.cZusatz;
            this.tbLiefName.Text = oAdresse.cName;
            this.tbLiefPLZ.Text = oAdresse.cPLZ;
            this.tbLiefBundesland.Text = oAdresse.cBundesland;
            this.tbLiefEmail.Text = oAdresse.cMail;
            this.tbLiefTel.Text = oAdresse.cTel;
            this.tbLiefTitel.Text = oAdresse.cTitel;
            this.tbLiefVorname.Text = oAdresse.cVorname;
            this.tbLiefAdresszusatz.Text = oAdresse.cAdressZusatz;
            this.tbLiefStrasse.Text = oAdresse.cStrasse;
            this.tbLiefOrt.Text = oAdresse.cOrt;
            // The country is stored by name but the combo box is keyed by ISO code, so the name is
            // looked up first. The ?. yields null when the lookup result is null, leaving no
            // country selected.
            this.cmbLieferland.SelectedValue = cylatroLandList.FindByName(oAdresse.cLand).FirstOrEmpty()?.cISO;
            this.tbLiefFax.Text = oAdresse.cFax;
            this.tbLiefMobil.Text = oAdresse.cMobil;
        }

        /// <summary>
        /// Overwrites the delivery address with the address of the company selected in cbFirma.
        /// </summary>
        private void btnLARA_Click(object sender, EventArgs e)
        {
            cylatroComboBoxFilterItem oComboItem = (cylatroComboBoxFilterItem)this.cbFirma.SelectedItem;
            // Items without a value object are ignored, so the delivery fields are left untouched.
            if (oComboItem.ValueObject != null)
            {
                cylatroFirma oFirma = (cylatroFirma)oComboItem.ValueObject;
                // A company address has no contact person, so the person and region fields are
                // blanked rather than left with values from an earlier customer address.
                this.tbLiefAnrede.Text = string.Empty;
                this.tbLiefTitel.Text = string.Empty;
                this.tbLiefVorname.Text = string.Empty;
                this.tbLiefName.Text = string.Empty;
                this.tbLiefAdresszusatz.Text = string.Empty;
                this.tbLiefStrasse.Text = oFirma.cStrasse;
                this.tbLiefPLZ.Text = oFirma.cPLZ;
                this.tbLiefOrt.Text = oFirma.cOrt;
                this.tbLiefBundesland.Text = string.Empty;
                this.cmbLieferland.SelectedValue = cylatroLandList.FindByName(oFirma.cLand).FirstOrEmpty()?.cISO;
                this.tbLiefEmail.Text = oFirma.cEMail;
                this.tbLiefFax.Text = oFirma.cFax;
                this.tbLiefTel.Text = oFirma.cTel;
                this.tbLiefMobil.Text = string.Empty;
                this.tbLiefFirma.Text = oFirma.cName;
                // The company's cUnternehmer value fills the company addition field.
                this.tbLiefFirmaZusatz.Text = oFirma.cUnternehmer;
            }
        }

        private void tbDruckAnmerkungen_TextChanged(object sender, EventArgs e)
        {
            // A box counts as showing its placeholder when its text equals the resource string
            // exactly. That text is greyed, and any other text, even text the user typed, is shown
            // black.
            bool isPlaceholder = this.tbDruckAnmerkungen.Text == Resources
                .LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_TextBox_Druckanmerkung;
            this.tbDruckAnmerkungen.ForeColor = isPlaceholder ? Color.Gray : Color.Black;
        }

        private void tbInternerKommentar_TextChanged(object sender, EventArgs e)
        {
            bool isPlaceholder = this.tbInternerKommentar.Text == Resources
                .LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Interner_Kommentar;
            this.tbInternerKommentar.ForeColor = isPlaceholder ? Color.Gray : Color.Black;
        }

        private void tbDruckAnmerkungen_Leave(object sender, EventArgs e)
        {
            // An emptied box gets its placeholder back when focus leaves. Setting the text raises
            // TextChanged, which turns it grey again.
            if (string.IsNullOrEmpty(this.tbDruckAnmerkungen.Text))
            {
                this.tbDruckAnmerkungen.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_TextBox_Druckanmerkung;
            }
        }

        private void tbInternerKommentar_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbInternerKommentar.Text))
            {
                this.tbInternerKommentar.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Interner_Kommentar;
            }
        }

        private void tbDruckAnmerkungen_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry lets the first keystroke replace the placeholder
            // instead of appending to it.
            this.tbDruckAnmerkungen.SelectAll();
        }

        private void tbInternerKommentar_Enter(object sender, EventArgs e)
        {
            this.tbInternerKommentar.SelectAll();
        }

        private void tbDruckAnmerkungen_Click(object sender, EventArgs e)
        {
            // On click, the text is selected only while it is the placeholder, so clicking into
            // real text still places the caret normally.
            if (this.tbDruckAnmerkungen.Text == Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_TextBox_Druckanmerkung)
            {
                this.tbDruckAnmerkungen.SelectAll();
            }
        }

        private void tbInternerKommentar_Click(object sender, EventArgs e)
        {
            if (this.tbInternerKommentar.Text == Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Interner_Kommentar)
            {
                this.tbInternerKommentar.SelectAll();
            }
        }

        private void cbEmail_CheckedChanged(object sender, EventArgs e)
        {
            // Email sending needs at least one recipient in cmbMailAn. With recipients, the
            // checkbox only enables or disables the recipient list.
            if (this.cmbMailAn.Items.Count > 0)
            {
                this.cmbMailAn.Enabled = this.cbEmail.Checked;
            }
            else
            {
                if (this.cbEmail.Checked)
                {
                    // Unchecking re-enters this handler. On that second pass Checked is false, so
                    // no second message is shown.
                    this.cbEmail.Checked = false;
                    this.GetDependencyResolver()
                        .GetInstance<IMessageWindowService>()
                        .ShowMessage(
                        Resources
                            .LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Lieferant_Ansprechpartner_Keine_EMail_Hinterlegt,
                        false);
                }
            }
        }

        private void cbAutoVersand_CheckedChanged(object sender, EventArgs e)
        {
            // The total depends on the auto-shipping setting, so it is recalculated on every
            // toggle.
            this.refreshTotal();
        }

        // ReSharper disable UnusedMember.Local
        private void abfrageDropshippingLieferschein(List<cylatroLieferantenbestellung> lLieferantenBestellungen)
        {
            // Only runs when the form's status eStatus is KomplettGeliefert or Dropshipping.
            if (new[] {Status.KomplettGeliefert, Status.Dropshipping}
                .Contains(eStatus))
            {
                // Keeps only orders whose freshly constructed status differs from eStatus and
                // whose dropshipping delivery note is not yet marked as shipped. The reassignment
                // affects only this local parameter, not the caller's list.
                lLieferantenBestellungen = lLieferantenBestellungen.Where(oLieferantenBestellung =>
                                               new cylatroLieferantenbestellung(oLieferantenBestellung.kLieferantenBestellung)
                                                   .nStatus != eStatus
                                               && !oLieferantenBestellung.DropShippingLieferschein.Versendet)
                    .ToList();
                // The user is asked only when at least one open delivery note remains, and only a
                // Yes answer marks them as shipped.
                if (lLieferantenBestellungen.Count != 0)
                {
                    if (this.GetDependencyResolver()
                            .GetInstance<IMessageWindowService>()
                            .ShowMessage(
                            Resources
                                .LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Dropshipping_Offene_Lieferscheine,
                            null,
                            MessageBoxButton.YesNo,
                            MessageBoxIcon.Question,
                            false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                    {
                        // A single service instance handles all the remaining orders in turn.
                        Classes.Versand.VersanddatenImport.Handler.VersandabschlussService
                            oVersandabschlussService =
                                new Classes.Versand.VersanddatenImport.Handler.VersandabschlussService();
                        foreach (cylatroLieferantenbestellung oLieferantenBestellung in lLieferantenBestellungen)
                        {
                            // Each order's dropshipping delivery note is passed together with its
                            // own order number.
                            oVersandabschlussService.SetzeVersandDropshipping(
                                oLieferantenBestellung.DropShippingLieferschein,
                                oLieferantenBestellung.cEigeneBestellnummer);
                        }
                    }
                }
            }
        }

        private void CheckeDropShipping()
        {
        }

        // ReSharper restore UnusedMember.Local
    }
}
