/*
 * Event handlers for the warehouse edit form. They keep dependent checkboxes and a combo box
 * enabled or disabled as their parent options change, and they gate some options behind licence
 * checks that undo the click and show a localized error. Turning off best-before or batch tracking
 * is refused when a database lookup for the current warenlager finds a goods-receipt record. Other
 * handlers save edited location comments from a list row, and set the print button's width,
 * caption and print target from the selected tab and the number of selected rows. The handlers
 * share no state of their own; they read and write the form's controls and the warenlager field.
 */
using System;
using System.Windows.Forms;

using talteNor.cylatroForm;
using privaNix;

using prireTec;
using prireTec.classes.solsaTec;

using talteNor.cylatroListViewEx;

using mellaRel.Language.Localisation;

using lanvaFen;

using melveFen.Forms.WMS;

using melveFen.Classes.License;
using cylatroCYLATROObjects = prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit
    {
        private void anzeigeOptionenArtikelBilderClick(object Sender, EventArgs e)
        {
            using (Form f = new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.ArtikelBild))
                f.ShowDialog();
        }

        private void anzeigeOptionenAuftraegeClick(object sender, EventArgs e)
        {
            using (Form f = new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.AuftragsDetails))
                f.ShowDialog();
        }

        private void inventurTypeCheckedChanged(object sender, EventArgs e)
        {
            // Licence gate: a check without the licence is shown an error and then undone. The
            // return skips the enabled updates below for this call.
            if (chkRollendeKommissionierung.Checked == true && Handler.HasLicense(Classes.License.Config.Applications.APP_WMS_RK) == false)
            {
                cylatroMessageBox.Show(Translation.Instance.GetLocalization(1726522), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                chkRollendeKommissionierung.Checked = false;
                return;
            }

            // The two inventory types are mutually exclusive. Choosing chkRollendeKommissionierung clears
            // chkVersandbox, which disables every dependent option below.
            if (chkRollendeKommissionierung.Checked == true)
                chkVersandbox.Checked = false;
   
            // These three sub-options are usable only while chkVersandbox is checked. Their
            // Checked values are left as they are.
            chkVersandboxenMitRollendeKommi.Enabled = chkVersandbox.Checked;
            chkMehrereArtikelInAuftragBoxScannen.Enabled = chkVersandbox.Checked;
            chkDirektAuslagerung.Enabled = chkVersandbox.Checked;
            // chkDirektAuslagerung.Enabled was set just above to the same value, so these three depend only
            // on chkVersandbox.Checked here. Their Checked state is not considered in this handler.
            chkDirektAuslagerungLeereBoxenBelegen.Enabled = chkVersandbox.Checked == true && chkDirektAuslagerung.Enabled == true;
            chkScanInMehrereBoxen.Enabled = chkVersandbox.Checked == true && chkDirektAuslagerung.Enabled == true;
            chkNurZugeordneteArtikelBelegen.Enabled = chkVersandbox.Checked == true && chkDirektAuslagerung.Enabled == true;
        }

        private void inventurDetailCheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment sets Checked first, then copies the same value to Enabled.
            // For example, clearing chkDirektAuslagerungLeereBoxenBelegen both unchecks and
            // disables chkScanInMehrereBoxen.
            chkScanInMehrereBoxen.Enabled = chkScanInMehrereBoxen.Checked = chkDirektAuslagerungLeereBoxenBelegen.Checked;
            // Re-applies the same Checked value to chkScanInMehrereBoxen and copies that value into
            // chkNurZugeordneteArtikelBelegen.Enabled. chkNurZugeordneteArtikelBelegen's own Checked state is left unchanged.
            chkNurZugeordneteArtikelBelegen.Enabled = chkScanInMehrereBoxen.Checked = chkDirektAuslagerungLeereBoxenBelegen.Checked;
        }

        private void inventurOptionCheckedChanged(object sender, EventArgs e)
        {
            // Builds a three-level chain: chkDirektAuslagerung and chkVersandbox unlock
            // chkDirektAuslagerungLeereBoxenBelegen, and its Checked state then unlocks the last
            // two. Example: the first two checked and LeereBoxenBelegen unchecked gives
            // LeereBoxenBelegen enabled and the other two disabled.
            chkDirektAuslagerungLeereBoxenBelegen.Enabled = chkDirektAuslagerung.Checked == true && chkVersandbox.Checked == true;
            chkScanInMehrereBoxen.Enabled = chkDirektAuslagerung.Checked == true && chkVersandbox.Checked == true && chkDirektAuslagerungLeereBoxenBelegen.Checked == true;
            chkNurZugeordneteArtikelBelegen.Enabled = chkDirektAuslagerung.Checked == true && chkVersandbox.Checked == true && chkDirektAuslagerungLeereBoxenBelegen.Checked == true;
        }

        private void mhdCheckedChanged(object sender, EventArgs e)
        {           
            // Without the licence, the box is cleared first and the message is shown afterwards.
            if (chkMHDAktiv.Checked == true && Handler.HasLicense(Classes.License.Config.Applications.APP_WMS_MHD) == false)
            {
                chkMHDAktiv.Checked = false;
                cylatroMessageBox.Show(Translation.Instance.GetLocalization(1726982), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            else if (chkMHDAktiv.Checked == false && Handler.HasLicense(Classes.License.Config.Applications.APP_WMS_MHD) == true)
            {
                cylatroWarenlagereingang wlEingang = new cylatroWarenlagereingang();
                wlEingang.fillFromDB(String.Format(Translation.Instance.GetLocalization(1727414), warenlager.kWarenLager), true);

                // A positive key is taken as a found record, so the box is re-checked and the
                // uncheck is refused. A key of zero or less lets the uncheck stand.
                if (wlEingang.kWarenLagerEingang > 0)
                {
                    chkMHDAktiv.Checked = true;
                    cylatroMessageBox.Show(Translation.Instance.GetLocalization(1728974), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }                
            }
        }

        private void chargeCheckedChanged(object sender, EventArgs e)
        {
            // Follows the same two-branch pattern as mhdCheckedChanged, with its own localized
            // messages and lookup template.
            if (chkChargenAktiv.Checked == true && Handler.HasLicense(Classes.License.Config.Applications.APP_WMS_MHD) == false)
            {
                chkChargenAktiv.Checked = false;
                cylatroMessageBox.Show(Translation.Instance.GetLocalization(1729258), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            else if (chkChargenAktiv.Checked == false && Handler.HasLicense(Classes.License.Config.Applications.APP_WMS_MHD) == true)
            {
                cylatroWarenlagereingang wlEingang = new cylatroWarenlagereingang();
                wlEingang.fillFromDB(String.Format(Translation.Instance.GetLocalization(1729698), warenlager.kWarenLager), true);

                if (wlEingang.kWarenLagerEingang > 0)
                {
                    chkChargenAktiv.Checked = true;
                    cylatroMessageBox.Show(Translation.Instance.GetLocalization(1731264), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
        }

        private void filterCheckedChanged(object sender, EventArgs e)
        {
            // The category for new articles can be chosen only while unassigned articles may be
            // created.
            cmbKategorieNeuerArtikel.Enabled = chkNichtZugeordneteArtikelInArtikelanlegen.Checked;
        }

        private void optionGroupCheckedChanged(object sender, EventArgs e)
        {
            // Every control in this group follows chkEazyShipping.Checked. The two packplatz
            // options also need chkAuftragMitKuerzelDruckt.
            chkAuftragMitKuerzelDruckt.Enabled = chkEazyShipping.Checked;
            // These two need both the group option and chkAuftragMitKuerzelDruckt. subOptionCheckedChanged keeps
            // them in step when only chkAuftragMitKuerzelDruckt changes.
            packplatzVersandartPflicht.Enabled = chkEazyShipping.Checked && chkAuftragMitKuerzelDruckt.Checked;
            packplatzGewichtPflicht.Enabled = chkEazyShipping.Checked && chkAuftragMitKuerzelDruckt.Checked;
            chkDirektAuslagerungAusWE.Enabled = chkEazyShipping.Checked;
            chkModulVersandartenUndIMEINummern.Enabled = chkEazyShipping.Checked;

            chkEazyShipGanzeBestellung.Enabled = chkEazyShipping.Checked;
            chkmehrmengeneigeben.Enabled = chkEazyShipping.Checked;
        }

        private void subOptionCheckedChanged(object sender, EventArgs e)
        {
            // Recomputes only the two controls that depend on chkAuftragMitKuerzelDruckt, using
            // the same rule as optionGroupCheckedChanged.
            packplatzVersandartPflicht.Enabled = chkEazyShipping.Checked && chkAuftragMitKuerzelDruckt.Checked;
            packplatzGewichtPflicht.Enabled = chkEazyShipping.Checked && chkAuftragMitKuerzelDruckt.Checked;
        }

        private void mdeCheckedChanged(object Sender, EventArgs e)
        {
            // Unlike the other licence gates, the box is not cleared here. After the message the
            // handler returns, so chkBesondererWEPlatz keeps its previous enabled state.
            if (chkmanuelleMengeErlauben.Checked == true && Handler.HasLicense(Config.Applications.APP_WMS_MDE) == false)
            {
                cylatroMessageBox.Show(Translation.Instance.GetLocalization(1732014), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // Reached only when the licence gate above did not return, so chkBesondererWEPlatz
            // follows the checkbox.
            chkBesondererWEPlatz.Enabled = chkmanuelleMengeErlauben.Checked;
        }

        private void intervalTrackBarValueChanged(object sender, EventArgs e)
        {
            // Shows the slider value with a unit suffix. A value of 15, for example, is displayed
            // as "15 min".
            txtBoxenBelegenProzentFrei.Text = edtBoxenBelegenProzentFrei.Value.ToString() + " min";
        }

        private void Checker(object firstSender, EventArgs e)
        {
            // Runs the duplicate scan only when the option is checked. Unchecking it does nothing.
            if (chkAnzahlAuseckigerKlammer.Checked)
            {
                var Liste = new jallaZaList();
                Liste.fillWithMengenDubletten();

                // A message appears only when at least one duplicate article was found. With 3
                // found, the count 3 is shown in the text.
                if (Liste.Count > 0)
                {
                    MessageBox.Show($"Es wurden {Liste.Count} Artikel mit Mengendubletten gefunden!");
                }
            }
        }

        private void lagerplatzArtikelSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // Only the two location-comment columns are saved. Edits to any other column are
            // ignored here.
            switch (e.Header.HeaderID)
            {
                case Header.chHeader.STANDORT_BEMERKUNG_1:
                case Header.chHeader.STANDORT_BEMERKUNG_2:
                    if (e.Object != null)
                    {
                        // Loads the article-location record for the row's kArtikel and
                        // kWarenLagerPlatz. A kArtikel of zero or less means nothing was loaded,
                        // so nothing is written.
                        cylatroWarenlagerplatzartikel Artikelplatz = new cylatroWarenlagerplatzartikel(e.Object.getInt("kArtikel"), e.Object.getInt("kWarenLagerPlatz"));
                        if (Artikelplatz.kArtikel > 0)
                        {
                            // Both comments are copied from the row whichever column was edited,
                            // so the record always receives the row's current pair.
                            Artikelplatz.cKommentar_1 = e.Object.getSafe("cKommentar_1");
                            Artikelplatz.cKommentar_2 = e.Object.getSafe("cKommentar_2");
                            Artikelplatz.updateInDB();
                        }
                    }
                    break;
            }
        }

        #region Printforms       
        private void selectionChangedPrintButton(object sender, EventArgs e)
        {
            // With exactly one row selected the button is widened to 196 and given the single-item
            // caption. For zero or several rows it shrinks to 113 and takes the other caption.
            if (aW5d2k9yGiI.SelectedCYLATROObjects.Count == 1)
            {
                O9bd2RQWINF.Width = 196;
                O9bd2RQWINF.Text = Translation.Instance.GetLocalization(1731666);
            }
            else
            {
                O9bd2RQWINF.Width = 113;
                O9bd2RQWINF.Text = Translation.Instance.GetLocalization(1731740);
            }
        }

        private void updatePrintTarget(object sender, EventArgs e)
        {
            // Passes the selected row's kArtikel only when the tab is xRNd2PVkcRy and exactly one
            // row is selected. In all other cases it passes 0.
            if (xtraTabControl1.SelectedTab == xRNd2PVkcRy && aW5d2k9yGiI.SelectedCYLATROObjects.Count == 1)
            {
                vnldYGcSx5X(aW5d2k9yGiI.SelectedCYLATROObjects[0].getInt("kArtikel"));
            }
            else
            {
                vnldYGcSx5X(0);
            }
        }

        private void printButtonClick(object sender, EventArgs e)
        {
            // Unlike updatePrintTarget, this passes the row's kWarenLagerPlatz. With no selection
            // or several rows selected, an information message is shown instead.
            if (aW5d2k9yGiI.SelectedCYLATROObjects.Count == 1)
            {
                vnldYGcSx5X(aW5d2k9yGiI.SelectedCYLATROObjects[0].getInt("kWarenLagerPlatz"));
            }
            else
            {
                cylatroMessageBox.Show(Translation.Instance.GetLocalization(1731816), MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void updatePrintButton(object sender, EventArgs e)
        {
            // Uses the same width switch as selectionChangedPrintButton, but also requires the
            // xRNd2PVkcRy tab and uses different caption texts.
            if (xtraTabControl1.SelectedTab == xRNd2PVkcRy && aW5d2k9yGiI.SelectedCYLATROObjects.Count == 1)
            {
                O9bd2RQWINF.Width = 196;
                O9bd2RQWINF.Text = Translation.Instance.GetLocalization(1731904);
            }
            else
            {
                O9bd2RQWINF.Width = 113;
                O9bd2RQWINF.Text = Translation.Instance.GetLocalization(1731978);
            }
        }
        #endregion
    }
}
