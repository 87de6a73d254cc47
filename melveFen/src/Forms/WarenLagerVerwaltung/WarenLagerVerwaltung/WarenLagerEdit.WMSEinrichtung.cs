/*
 * Drives the storage-location and barcode settings of the warehouse edit dialog through WinForms
 * event handlers that all work on one shared set of controls and on the loaded `warenlager`
 * record. Choosing a storage type checks licence and stock rules, then shows one of two
 * configuration panels and adds or removes three tab pages to match. The barcode checkboxes enable
 * their rows and call RefreshExample, which rebuilds three random sample barcodes from up to five
 * segments in a fixed order. OK saves through Speichern and closes only on success. The Zulauf
 * checkbox is licence-gated and enables a chain of dependent controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes.License;
using melveFen.Classes.WN;
using melveFen.Forms.Wizard.WMS;
using melveFen.Forms.WMS;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.Properties;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit : cylatroForm
    {

        /// <summary>
        /// Methode für den Event, wenn sich der Lagertyp ändert
        /// </summary>
        private void m_cmbBoxLagerTyp_SelectedIndexChanged(object c, EventArgs e)
        {
            // The selected entry's string Value decides everything below; only "0", "1" and other
            // values are told apart.
            var lI = (cylatroComboBoxFilterItem)m_cmbBoxLagerTyp.SelectedItem;

            // A record loaded from the database with nLagerplatzVerwaltung set to 1 may only keep
            // the value "0". Any other choice is refused, the combo is put back to "0", and no
            // panel or tab changes.
            if (warenlager.FilledFromDB && warenlager.nLagerplatzVerwaltung == 1 && lI.Value != "0")
            {
                cylatroMessageBox.Show(Language.ChangeNotAllowed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_cmbBoxLagerTyp.SelectByValue("0");
                return;
            }

            // Without the WMS licence only the value "0" is blocked. The method returns before the
            // panels are touched, so the panels and tabs keep their previous state.
            if (!Handler.HasLicense(Config.Applications.APP_WMS))
            {
                if (lI.Value == "0")
                {
                    cylatroMessageBox.Show(Language.TextXMLUnlockWMS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Bereiche immer initial auf unsichtbar setzen.
            m_panelLagerWMS.Visible      = false;
            // Hiding both panels first ensures at most one of them is visible after the switch.
            // Values other than "0" and "1" leave both hidden.
            m_panelLagerVirtuell.Visible = false;

            switch (lI.Value)
            {
                // Value "0" fills the dialog with the WMS panel and hides the three tab pages.
                case "0":
                    // Sichtbarkeit auf das Panel für die Lageranlegung ändern
                    m_panelLagerWMS.Visible = true;
                    m_panelLagerWMS.Dock    = DockStyle.Fill;
                    m_panelLagerWMS.BringToFront();
                    // Die Tabs ausblenden bis der Benutzer mit dem Assistent fertig ist.
                    m_tabWarenlager.TabPages.Remove(m_tabPageDateImportExport);
                    m_tabWarenlager.TabPages.Remove(m_tabPageairbag);
                    m_tabWarenlager.TabPages.Remove(m_tabPageFilter);
                    break;
                case "1":
                    // For an existing record that already has a key and nLagerplatzVerwaltung 0,
                    // the stock view is checked before value "1" is allowed.
                    if (warenlager.kWarenLager > 0
                        && !m_bIsNew
                        && warenlager.nLagerplatzVerwaltung == 0)
                    {
                        var query = new cylatroVlagerbestandprolager();
                        // The filter is built from the numeric key kWarenLager. The second
                        // argument is passed through to the view object's fillFromDB unchanged.
                        query.fillFromDB($"WHERE kWarenLager = {warenlager.kWarenLager}", true);

                        // A key above 0 on the view means a stock row was found for this
                        // warehouse. The change is then refused, and the combo falls back to "2"
                        // if nFulfillment is above 0, otherwise to "3".
                        if (query.kWarenlager > 0)
                        {
                            cylatroMessageBox.Show(Language.TextCannotConfigWMSIfTypeFull, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            m_cmbBoxLagerTyp.SelectByValue(warenlager.nFulfillment > 0 ?  "2" : "3");
                            return;
                        }
                    }
                    
                    // Because of the short-circuit, the question is only asked for records that
                    // are not new. New records go straight on to the virtual panel below.
                    if (!m_bIsNew
                        && cylatroMessageBox.Show(Language.ChangeBackToWMS, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The wizard is seeded with the current name, short code and standard
                        // combo text. A Retry result together with a created key above 0 then
                        // opens the location assistant for that key, passed as a string.
                        var w = new WizardWMS(txtName.Text, txtKuerzel.Text,
                            m_cmbBoxStandard.Text);
                        w.StartPosition = FormStartPosition.CenterParent;
                        var res = w.ShowDialog();
                        if (res == DialogResult.Retry && w.Warenlager.kWarenLager > 0)
                        {
                            var frm = new WarenLagerPlatzAssistent(w.Warenlager.kWarenLager.ToString());
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // This dialog closes whatever the wizard returned, including cancel. This
                        // keeps it from staying open over a record the wizard may have changed.
                        Close();
                        return;
                    }

                    // Sichtbarkeit auf das Panel für die Lageranlegung ändern
                    m_panelLagerVirtuell.Visible = true;
                    m_panelLagerVirtuell.Dock    = DockStyle.Fill;
                    m_panelLagerVirtuell.BringToFront();
                    // Each tab is added only if it is missing, so switching between types
                    // repeatedly never adds duplicates. Add appends at the end, so re-added tabs
                    // come after any pages that stayed.
                    if (!m_tabWarenlager.TabPages.Contains(m_tabPageDateImportExport))
                    {
                        m_tabWarenlager.TabPages.Add(m_tabPageDateImportExport);
                    }
                    if (!m_tabWarenlager.TabPages.Contains(m_tabPageairbag))
                    {
                        m_tabWarenlager.TabPages.Add(m_tabPageairbag);
                    }
                    if (!m_tabWarenlager.TabPages.Contains(m_tabPageFilter))
                    {
                        m_tabWarenlager.TabPages.Add(m_tabPageFilter);
                    }

                    break;
                // Any other value hides the same three tabs as "0" but shows no panel, because
                // both panels were hidden above.
                default:
                    // Die Tabs ausblenden bis der Benutzer mit dem Assistent fertig ist.
                    m_tabWarenlager.TabPages.Remove(m_tabPageDateImportExport);
                    m_tabWarenlager.TabPages.Remove(m_tabPageairbag);
                    m_tabWarenlager.TabPages.Remove(m_tabPageFilter);
                    break;

            }
        }

        /// <summary>
        /// Methode für den Event, wenn eine Checkbox gecklickt wird
        /// </summary>
        private void chckbBoxCheckedChanged(object c, EventArgs e)
        {
            // Each line ties one barcode segment's four controls (letters box, separator box,
            // length field, character-set combo) to that segment's checkbox. RefreshExample runs
            // next and may disable the separator box again if no later segment is checked.
            m_txtBoxBuchstaben.Enabled = m_txtBoxAnzahlEigene.Enabled = m_numericNeustartEigene.Enabled = m_cmbEigene.Enabled = m_chckbEigeneBarcodes.Checked;
            m_txtBoxSerienBuchstaben.Enabled = m_txtBoxBarcodeSeriennummer.Enabled = m_numericNeustartSeriennummer.Enabled = m_cmbBoxSnAlphanummerisch.Enabled = m_chckbBarcodeSeriennummer.Checked;
            m_txtBoxKBkBuchstaben.Enabled = m_txtBoxBarcodeKunde.Enabled = m_numericNeustartKundenbarcode.Enabled = m_cmbBoxKundenbarcode.Enabled = m_chckbBarcodeKunde.Checked;
            m_txtBoxLosnummerBuchstaben.Enabled = m_txtBoxLosnummer.Enabled = m_numericNeustartLose.Enabled = m_cmbBoxLosCharakter.Enabled = m_chckbLosnummer.Checked;
            m_txtBoxBarcodeXXXBuchstaben.Enabled = m_txtBoxBarcodeXXX.Enabled = m_numericXXXXBarcode.Enabled = m_cmbBoxNummerAlphanumerisch.Enabled = m_chckbBarcodeXXX.Checked;

            // The sender and arguments are unused by RefreshExample, so null is passed for both.
            RefreshExample(null, null);
        }

        /// <summary>
        /// Methode für den Event, wenn auf den Abbrechen-Button geklickt wird
        /// </summary>
        private void Cancel_Clicked(object c, EventArgs e)
        {
            // Abort rather than Cancel is reported to the caller. The record is not saved on this
            // path.
            DialogResult = DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Methode für den Event, wenn auf den Speichern-Button geklickt wird
        /// </summary>
        private void OK_Clicked(object c, EventArgs e)
        {
            // The save button is disabled while Speichern runs so a second click cannot start a
            // second save.
            dialogFooter.getButton(cylatroFooterType.ButtonRight).Enabled = false;
            // Only a successful save sets OK and closes. On failure the dialog stays open with the
            // user's input intact.
            if (Speichern())
            {
                DialogResult = DialogResult.OK;
                Close();
            }

            // The button is re-enabled on both paths; after a successful save the form is already
            // closing.
            dialogFooter.getButton(cylatroFooterType.ButtonRight).Enabled = true;
        }

        /// <summary>
        /// Methode für den Event, wenn die Textbox verlassen wird, um die Zeichenanzahl zu prüfen
        /// </summary>
        private void m_txtWMSZeichenanzahl_Leave(object c, CancelEventArgs e)
        {
            // The handler is shared by several text boxes, so the sender is cast to find which one
            // is being checked.
            var txtBox = (TextBox)c;
            // Text longer than two characters is reset to "3" and the method returns without
            // refreshing the sample. Focus is not held, because e.Cancel is never set.
            if (txtBox.Text.Length > 2)
            {
                cylatroMessageBox.Show(Language.TextValidate3Characters, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBox.Text = @"3";
                return;
            }

            // Only an empty box or a single digit 0–4 is kept. For example "12" passes the length
            // test but lands in default and becomes "3", as does "7".
            switch (txtBox.Text)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "":
                    break;
                default:
                    cylatroMessageBox.Show(Language.TextValidateZeichenanzahl, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBox.Text = @"3";
                    break;
            }
            // The sample is rebuilt after every accepted or corrected value.
            RefreshExample(null, null);
        }

        /// <summary>
        /// Methode für den Event, wenn sich die größe des Panels ändert
        /// </summary>
        private void m_pnlCB_Resize(object c, EventArgs e)
        {
            var pnl = (Panel)c;
            // Each separator box is placed at half the panel width minus 15, keeping its own Y.
            // For example a panel 200 wide puts the box at X = 85.
            var x = (pnl.Width / 2) - 15;
            // Panels are matched by their Name string, so a panel renamed in the designer would
            // simply stop repositioning its box.
            switch (pnl.Name)
            {
                case "m_pnlCBLeftWMS":
                    m_txtBoxAnzahlEigene.Location = new Point(x, m_txtBoxAnzahlEigene.Location.Y);
                    break;
                case "m_pnlCBAirbagWMS":
                    m_txtBoxBarcodeSeriennummer.Location = new Point(x, m_txtBoxBarcodeSeriennummer.Location.Y);
                    break;
                case "m_pnlCBLeftWA":
                    m_txtBoxBarcodeKunde.Location = new Point(x, m_txtBoxBarcodeKunde.Location.Y);
                    break;
                case "m_pnlCBRightWA":
                    m_txtBoxLosnummer.Location = new Point(x, m_txtBoxLosnummer.Location.Y);
                    break;
                case "m_pnlCBXXX":
                    m_txtBoxBarcodeXXX.Location = new Point(x, m_txtBoxBarcodeXXX.Location.Y);
                    break;
            }
        }

        /// <summary>
        /// Methode für den Event, wenn sich ein Wert geändert hat. Es soll immer ein Beispiel des Barcodes erzeugt werden.
        /// </summary>
        private void RefreshExample(object c, EventArgs e)
        {
            // Skipped while m_bInitialising is set, so loading values into the controls does not
            // rebuild the sample once per change.
            if (m_bInitialising)
            {
                return;
            }
            // Holds 36 entries: indices 0–25 are A–Z, indices 26–35 are the lowercase a–j. Random
            // ranges below select from these three index ranges.
            string[] buchstaben =
            {
                "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V",
                "W", "X", "Y", "Z",
                "a", "b", "c", "d", "e", "f", "g", "h", "i", "j"
            };
            // A fresh Random per call gives a new sample on each refresh. The samples are only for
            // display.
            var rd = new Random();

            // The three sample boxes are cleared, then each checked segment appends its part to
            // all three in order: own, serial, customer, lot, XXX.
            m_textboxEigene.Text = m_textboxSeriennummer.Text = m_txtBoxLose.Text = @"";

            // For each of the three samples (i = 1, 2, 3 filling m_textboxEigene,
            // m_textboxSeriennummer and m_txtBoxLose), three candidate strings of the segment's
            // length are built. The combo chooses which one is used.
            if (m_chckbEigeneBarcodes.Checked)
            {
                for (var i = 1; i <= 3; i++)
                {
                    var barEigene = "";
                    var barSerien = "";
                    var barLos = "";
                    // The length comes from the numeric field; a value of 0 gives an empty
                    // segment, and only the separator, if any, is appended.
                    for (var z = 1; z <= m_numericNeustartEigene.Value; z++)
                    {
                        // Next(0, 36) draws from all entries, Next(0, 26) from A–Z only, and
                        // Next(26, 36) from a–j only, since the upper bound is exclusive.
                        var x = rd.Next(0, buchstaben.Length);
                        barEigene += buchstaben[x];

                        x = rd.Next(0, 26);
                        barSerien += buchstaben[x];

                        x = rd.Next(26, buchstaben.Length);
                        barLos += buchstaben[x];
                    }

                    // The separator text is appended only when some later segment is checked, and
                    // its box is enabled only then. For example, own length 3 using A–Z, separator
                    // "-", and serial length 2 using a–j could read "QHZ-cf".
                    if (m_chckbBarcodeSeriennummer.Checked
                        || m_chckbBarcodeKunde.Checked
                        || m_chckbLosnummer.Checked
                        || m_chckbBarcodeXXX.Checked)
                    {
                        barEigene += m_txtBoxAnzahlEigene.Text;
                        barSerien += m_txtBoxAnzahlEigene.Text;
                        barLos += m_txtBoxAnzahlEigene.Text;

                        m_txtBoxAnzahlEigene.Enabled = true;
                        
                    }
                    else
                    {
                        m_txtBoxAnzahlEigene.Enabled = false;
                    }

                    // SelectedIndex 0 uses the mixed string, 2 the A–Z string and 1 the a–j
                    // string. Any other index, such as -1 with nothing selected, adds nothing for
                    // this segment.
                    switch (m_cmbEigene.SelectedIndex)
                    {
                        case 0:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barEigene;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barEigene;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barEigene;
                                    break;
                            }
                            break;
                        case 2:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barSerien;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barSerien;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barSerien;
                                    break;
                            }
                            break;
                        case 1:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barLos;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barLos;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barLos;
                                    break;
                            }
                            break;
                    }
                }
            }

            // The serial segment works like the own-barcode segment, with its own length, combo
            // and separator. Its separator counts only when the customer, lot or XXX segment is
            // checked.
            if (m_chckbBarcodeSeriennummer.Checked)
            {
                for (var i = 1; i <= 3; i++)
                {
                    var barEigene = "";
                    var barSerien = "";
                    var barLos = "";
                    for (var z = 1; z <= m_numericNeustartSeriennummer.Value; z++)
                    {
                        var x = rd.Next(0, buchstaben.Length);
                        barEigene += buchstaben[x];

                        x = rd.Next(0, 26);
                        barSerien += buchstaben[x];

                        x = rd.Next(26, buchstaben.Length);
                        barLos += buchstaben[x];
                    }

                    // Only the segments after the serial one decide whether its separator is added
                    // and its box is enabled.
                    if (m_chckbBarcodeKunde.Checked || m_chckbLosnummer.Checked || m_chckbBarcodeXXX.Checked)
                    {
                        barEigene += m_txtBoxBarcodeSeriennummer.Text;
                        barSerien += m_txtBoxBarcodeSeriennummer.Text;
                        barLos += m_txtBoxBarcodeSeriennummer.Text;

                        m_txtBoxBarcodeSeriennummer.Enabled = true;
                    }
                    else
                    {
                        m_txtBoxBarcodeSeriennummer.Enabled = false;
                    }
                    
                    switch (m_cmbBoxSnAlphanummerisch.SelectedIndex)
                    {
                        case 0:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barEigene;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barEigene;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barEigene;
                                    break;
                            }
                            break;
                        case 2:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barSerien;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barSerien;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barSerien;
                                    break;
                            }
                            break;
                        case 1:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barLos;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barLos;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barLos;
                                    break;
                            }
                            break;
                    }
                }
            }

            // The customer segment follows the same pattern; its separator depends on the lot and
            // XXX segments only.
            if (m_chckbBarcodeKunde.Checked)
            {
                for (var i = 1; i <= 3; i++)
                {
                    var barEigene = "";
                    var barSerien = "";
                    var barLos = "";
                    for (var z = 1; z <= m_numericNeustartKundenbarcode.Value; z++)
                    {
                        var x = rd.Next(0, buchstaben.Length);
                        barEigene += buchstaben[x];

                        x = rd.Next(0, 26);
                        barSerien += buchstaben[x];

                        x = rd.Next(26, buchstaben.Length);
                        barLos += buchstaben[x];
                    }

                    // Customer separator is appended and enabled when the lot or XXX segment
                    // follows.
                    if (m_chckbLosnummer.Checked || m_chckbBarcodeXXX.Checked)
                    {
                        barEigene += m_txtBoxBarcodeKunde.Text;
                        barSerien += m_txtBoxBarcodeKunde.Text;
                        barLos += m_txtBoxBarcodeKunde.Text;

                        m_txtBoxBarcodeKunde.Enabled = true;
                    }
                    else
                    {
                        m_txtBoxBarcodeKunde.Enabled = false;
                    }

                    switch (m_cmbBoxKundenbarcode.SelectedIndex)
                    {
                        case 0:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barEigene;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barEigene;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barEigene;
                                    break;
                            }
                            break;
                        case 2:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barSerien;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barSerien;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barSerien;
                                    break;
                            }
                            break;
                        case 1:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barLos;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barLos;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barLos;
                                    break;
                            }
                            break;
                    }
                }
            }

            // The lot segment follows the same pattern; only the XXX segment can follow it.
            if (m_chckbLosnummer.Checked)
            {
                for (var i = 1; i <= 3; i++)
                {
                    var barEigene = "";
                    var barSerien = "";
                    var barLos = "";
                    for (var z = 1; z <= m_numericNeustartLose.Value; z++)
                    {
                        var x = rd.Next(0, buchstaben.Length);
                        barEigene += buchstaben[x];

                        x = rd.Next(0, 26);
                        barSerien += buchstaben[x];

                        x = rd.Next(26, buchstaben.Length);
                        barLos += buchstaben[x];
                    }

                    // The lot separator is used only when the XXX segment is checked.
                    if (m_chckbBarcodeXXX.Checked)
                    {
                        barEigene += m_txtBoxLosnummer.Text;
                        barSerien += m_txtBoxLosnummer.Text;
                        barLos += m_txtBoxLosnummer.Text;

                        m_txtBoxLosnummer.Enabled = true;
                    }
                    else
                    {
                        m_txtBoxLosnummer.Enabled = false;
                    }

                    switch (m_cmbBoxLosCharakter.SelectedIndex)
                    {
                        case 0:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barEigene;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barEigene;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barEigene;
                                    break;
                            }
                            break;
                        case 2:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barSerien;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barSerien;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barSerien;
                                    break;
                            }
                            break;
                        case 1:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barLos;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barLos;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barLos;
                                    break;
                            }
                            break;
                    }
                }
            }

            // The XXX segment is always the last part of each sample, so it never appends a
            // separator.
            if (m_chckbBarcodeXXX.Checked)
            {
                for (var i = 1; i <= 3; i++)
                {
                    var barEigene = "";
                    var barSerien = "";
                    var barLos = "";
                    for (var z = 1; z <= m_numericXXXXBarcode.Value; z++)
                    {
                        var x = rd.Next(0, buchstaben.Length);
                        barEigene += buchstaben[x];

                        x = rd.Next(0, 26);
                        barSerien += buchstaben[x];

                        x = rd.Next(26, buchstaben.Length);
                        barLos += buchstaben[x];
                    }

                    // With nothing after this segment, its separator box is always disabled while
                    // the segment is checked. This overrides the enabling done in
                    // chckbBoxCheckedChanged.
                    m_txtBoxBarcodeXXX.Enabled = false;
                    switch (m_cmbBoxNummerAlphanumerisch.SelectedIndex)
                    {
                        case 0:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barEigene;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barEigene;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barEigene;
                                    break;
                            }
                            break;
                        case 2:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barSerien;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barSerien;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barSerien;
                                    break;
                            }
                            break;
                        case 1:
                            switch (i)
                            {
                                case 1:
                                    m_textboxEigene.Text += barLos;
                                    break;
                                case 2:
                                    m_textboxSeriennummer.Text += barLos;
                                    break;
                                case 3:
                                    m_txtBoxLose.Text += barLos;
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Methode für den Event, wenn der Zulauf-Haken gesetzt oder entfernt wird.
        /// </summary>
        private void m_chckBox_Zulauf_Checked_Changed(object c, EventArgs e)
        {
            // Only checking needs the WMS_VB licence; unchecking always goes straight to the
            // enable logic.
            if (m_chckBox_Zulauf.Checked)
            {
                if (!Handler.HasLicense(Config.Applications.APP_WMS_VB))
                {
                    cylatroMessageBox.Show(Language.TextXMLUnlockVertriebsbindung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting Checked back to false raises this handler again, and that nested
                    // call disables the dependent controls before this call returns.
                    m_chckBox_Zulauf.Checked = false;
                    return;
                }
                else
                {
                    // With the licence present, checking Zulauf unchecks m_chckbXLagerpl, so the
                    // two cannot both be set.
                    m_chckbXLagerpl.Checked = false;
                }
            }

            // The Zulauf combo, its label and the KalLager checkbox follow the Zulauf checkbox
            // directly.
            m_cmbBoxZulauf.Enabled = m_chckBox_Zulauf.Checked;
            m_lblZulauf.Enabled = m_chckBox_Zulauf.Checked;
            m_chckBoxKalLager.Enabled = m_chckBox_Zulauf.Checked;
            // The KalLager OK/NOK boxes and barcode box need KalLager to be both checked and
            // enabled. Unchecking Zulauf therefore disables them even when KalLager itself stays
            // checked.
            m_chckBoxKalLagerOK.Enabled = m_chckBoxKalLager.Checked && m_chckBoxKalLager.Enabled;
            m_txtBoxBarcodeKalLager.Enabled = m_chckBoxKalLager.Checked && m_chckBoxKalLager.Enabled;
            m_chckBoxKalLagerNOK.Enabled = m_chckBoxKalLager.Checked && m_chckBoxKalLager.Enabled;
        }
    }
}
