/*
 * A modal dialog that edits shipping and payment settings and returns them as a VersandInfo. The
 * constructor loads the ship-to locations, domestic and international shipping services and
 * payment options from query results into lookup dictionaries and list controls. If an existing
 * VersandInfo is passed, fillVersandInfoGui then maps its stored ids back to display texts and
 * checks the matching controls; the fill methods must run first because every lookup depends on
 * them. Clicking a radio button calls setControlAnsicht, which enables or disables whole sections
 * and clears some of them. The OK handler runs three validations, may ask for a PayPal address,
 * and then rebuilds a fresh VersandInfo from the controls, writing ids as comma-terminated lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using prireTec;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    /// <summary>
    /// A dialog built on privaNix.cylatroDialog. Callers read Versandinformationen after it closes.
    /// They should only use the result when DialogResult is OK, because Abort is set both at
    /// construction and on cancel.
    /// </summary>
    public class EbayLaufendeAngeboteAendernMassenupdateVersanddaten : privaNix.cylatroDialog
    {
        /// <summary>
        /// Maps ShippingLocation ids to their Description texts. The check lists show only the
        /// texts, so lookups in both directions go through this dictionary.
        /// </summary>
        private Dictionary<string, string> dicVersandlaender = new Dictionary<string, string>();
        /// <summary>
        /// Maps PaymentOption ids to DisplayText for every row except StandardPayment. Each key
        /// also names a runtime checkbox as "cb" + key.
        /// </summary>
        private Dictionary<string, string> dicZahlungsmethoden = new Dictionary<string, string>();
        /// <summary>
        /// Maps ShippingServiceID values below 50000 to their descriptions. These entries feed the
        /// three domestic combo boxes.
        /// </summary>
        private Dictionary<int, string> dicInlandversand = new Dictionary<int, string>();
        /// <summary>
        /// Maps ShippingServiceID values above 50000 to their descriptions. Because both queries
        /// use strict comparisons, an id of exactly 50000 lands in neither dictionary.
        /// </summary>
        private Dictionary<int, string> dicInternationalerVersand = new Dictionary<int, string>();
        /// <summary>
        /// Holds the settings that were passed in until OK succeeds. At that point it is replaced
        /// by a newly built instance. It stays null if none was passed and the dialog is cancelled.
        /// </summary>
        private VersandInfo oVersandInfo;
        /// <summary>
        /// When true, the PayPal address prompt in the OK handler is skipped entirely.
        /// </summary>
        private bool bMissingPayPalAddress;
        /// <summary>
        /// Holds the address from the PayPal prompt. It persists across repeated OK clicks and
        /// stays null if the prompt never completed.
        /// </summary>
        private string cTmpPayPalAdresse;
        /// <summary>
        /// Selects the header texts. Only the value 2 changes them; any other value keeps the
        /// designer texts.
        /// </summary>
        private int iAnsicht;

        /// <summary>
        /// Returns the passed-in object unchanged after a cancel. After a successful OK it returns
        /// the rebuilt object.
        /// </summary>
        public VersandInfo Versandinformationen
        {
            get
            {
                return this.oVersandInfo;
            }
        }

        
        /// <summary>
        /// Sets up controls and lookups, then pre-fills them from pVersandInfo when one is given.
        /// With null, no radio button is checked and the controls keep their designer enabled
        /// state.
        /// </summary>
        public EbayLaufendeAngeboteAendernMassenupdateVersanddaten(bool pMissingPayPalAddress, VersandInfo pVersandInfo, int pAnsicht)
        {
            // Must run first: every later step writes into controls that this call creates.
            this.InitializeComponent();

            this.iAnsicht = pAnsicht;

            #region Formulare-Title anpassen

            // Only view 2 retitles the header. Other views keep the text and description that
            // InitializeComponent set.
            switch (this.iAnsicht)
            {
                case 2:
                    this.cylatroDialogHeader1.Text = "Ebay-Angebotsvorlagen Versanddaten";
                    this.cylatroDialogHeader1.Description = "Überschreiben Sie hier die Versanddaten für Ebay-Angebotsvorlagen";
                    break;
            }

            #endregion

            // Defaults the result to Abort, so any way of closing other than a successful OK
            // reports Abort.
            this.DialogResult = DialogResult.Abort;
            this.bMissingPayPalAddress = pMissingPayPalAddress;
            // Order matters here. The lists and dictionaries must be filled before
            // fillVersandInfoGui resolves ids to texts and searches the lists for them.
            this.fillVersandlaender();
            this.fillZahlungsmethoden();
            this.fillInlandversand();
            this.fillInternationalerVersand();
            // Without prior data, oVersandInfo stays null until OK builds one.
            if (pVersandInfo == null)
                return;
            this.oVersandInfo = pVersandInfo;
            this.fillVersandInfoGui();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validates in a fixed order and shows a message for the first failing check, leaving the
        /// dialog open. When all checks pass, it collects the control values into a new VersandInfo
        /// and closes with OK.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!this.checkSchnellversand())
            {
                privaNix.cylatroMessageBox.Show("Änderung wurde abgebrochen, da bei Schnellversand die Versandart 'Expressversand' benötigt wird!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (!this.checkNachnahmeBeforeUpdate())
            {
                privaNix.cylatroMessageBox.Show("Änderung wurde abgebrochen, da bei der Zahlungsmethode 'Nachnahme' die Versandart 'Nachnahme' benötigt wird!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (!this.checkZahlungsmethoden())
            {
                privaNix.cylatroMessageBox.Show("Änderung wurde abgebrochen, da Sie keine Zahlungsmethoden ausgewählt haben. Es muß mindestens eine Zahlungsmethode ausgewählt werden!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Asks for an address only when the caller did not flag it as missing and the
                // PayPal checkbox is ticked.
                if (!this.bMissingPayPalAddress && this.checkPayPalCheckBox())
                {
                    // The nested dialog is disposed by the using block whichever way it ends.
                    using (EbayLaufendeAngeboteAendernMassenupdateEmail updateEmail = new EbayLaufendeAngeboteAendernMassenupdateEmail())
                    {
                        if (updateEmail.ShowDialog((IWin32Window)this) == DialogResult.OK)
                        {
                            // An empty address, or cancelling the prompt, returns without closing.
                            // Nothing is built, and the earlier oVersandInfo is kept.
                            if (string.IsNullOrEmpty(updateEmail.PayPalEmailAdresse))
                                return;
                            this.cTmpPayPalAdresse = updateEmail.PayPalEmailAdresse;
                        }
                        else
                            return;
                    }
                }
                // Replaces the instance received in the constructor instead of editing it in
                // place.
                this.oVersandInfo = new VersandInfo();
                // If no radio button is checked, Versandart keeps whatever default VersandInfo
                // gives it.
                if (this.rbKeinVersand.Checked)
                    this.oVersandInfo.Versandart = Versandart.KeinVersand;
                if (this.rbInlandVersand.Checked)
                    this.oVersandInfo.Versandart = Versandart.InlandVersand;
                if (this.rbInlandInternationalVersand.Checked)
                    this.oVersandInfo.Versandart = Versandart.InternationalerVersand;
                // Each checked location id is followed by a comma, so checking locations with ids
                // A and B gives "A,B,". fillVersandInfoGui relies on that trailing comma when it
                // splits the string.
                foreach (string checkedItem in this.clbVersandlaender.CheckedItems)
                    this.oVersandInfo.Versandregion += string.Format("{0},", (object)this.getVersandlaenderId(checkedItem));
                if (this.cbExpressVersand.Checked)
                    this.oVersandInfo.Schnellversand = 1;
                else
                    this.oVersandInfo.Schnellversand = 0;
                // A domestic slot counts only when its combo box has text. The blank first item
                // marks a slot as unused, and empty price boxes are parsed as "0".
                if (!string.IsNullOrEmpty(this.cbInlandversand1.Text))
                {
                    this.oVersandInfo.lstInlandVersand.Add(new Inlandversand()
                    {
                        Versandmethode = this.getInlandversandId(this.cbInlandversand1.Text),
                        Euro = double.Parse(this.tbInlandversandEuro1.Text == string.Empty ? "0" : this.tbInlandversandEuro1.Text),
                        WeitereArtikel = double.Parse(this.tbInlandversandWeitereArtikel1.Text == string.Empty ? "0" : this.tbInlandversandWeitereArtikel1.Text)
                    });
                }
                // The second domestic slot follows the same rules as the first.
                if (!string.IsNullOrEmpty(this.cbInlandversand2.Text))
                {
                    this.oVersandInfo.lstInlandVersand.Add(new Inlandversand()
                    {
                        Versandmethode = this.getInlandversandId(this.cbInlandversand2.Text),
                        Euro = double.Parse(this.tbInlandversandEuro2.Text == string.Empty ? "0" : this.tbInlandversandEuro2.Text),
                        WeitereArtikel = double.Parse(this.tbInlandversandWeitereArtikel2.Text == string.Empty ? "0" : this.tbInlandversandWeitereArtikel2.Text)
                    });
                }
                // The third domestic slot follows the same rules. Because the three slots are read
                // in order, their positions in lstInlandVersand follow the slot order.
                if (!string.IsNullOrEmpty(this.cbInlandversand3.Text))
                    this.oVersandInfo.lstInlandVersand.Add(new Inlandversand()
                    {
                        Versandmethode = this.getInlandversandId(this.cbInlandversand3.Text),
                        Euro = double.Parse(this.tbInlandversandEuro3.Text == string.Empty ? "0" : this.tbInlandversandEuro3.Text),
                        WeitereArtikel = double.Parse(this.tbInlandversandWeitereArtikel3.Text == string.Empty ? "0" : this.tbInlandversandWeitereArtikel3.Text)
                    });
                // Each international slot also builds its own comma-terminated region list from
                // its own check list. This list is separate from the top-level Versandregion.
                if (!string.IsNullOrEmpty(this.cbInternationalerVersand1.Text))
                {
                    InternationalerVersand internationalerVersand = new InternationalerVersand();
                    internationalerVersand.Versandmethode = this.getInternationalerVersandId(this.cbInternationalerVersand1.Text);
                    internationalerVersand.Euro = double.Parse(this.tbInternationalerVersandEuro1.Text == string.Empty ? "0" : this.tbInternationalerVersandEuro1.Text);
                    internationalerVersand.WeitereArtikel = double.Parse(this.tbInternationalerVersandWeitereArtikel1.Text == string.Empty ? "0" : this.tbInternationalerVersandWeitereArtikel1.Text);
                    foreach (string checkedItem in this.clbIntVersand1.CheckedItems)
                        internationalerVersand.Versandregion += string.Format("{0},", (object)this.getVersandlaenderId(checkedItem));
                    this.oVersandInfo.lstInternationalerVersand.Add(internationalerVersand);
                }
                // The second international slot is built exactly like the first, using
                // clbIntVersand2.
                if (!string.IsNullOrEmpty(this.cbInternationalerVersand2.Text))
                {
                    InternationalerVersand internationalerVersand2 = new InternationalerVersand();
                    internationalerVersand2.Versandmethode = this.getInternationalerVersandId(this.cbInternationalerVersand2.Text);
                    internationalerVersand2.Euro = double.Parse(this.tbInternationalerVersandEuro2.Text == string.Empty ? "0" : this.tbInternationalerVersandEuro2.Text);
                    internationalerVersand2.WeitereArtikel = double.Parse(this.tbInternationalerVersandWeitereArtikel2.Text == string.Empty ? "0" : this.tbInternationalerVersandWeitereArtikel2.Text);
                    foreach (string checkedItem in this.clbIntVersand2.CheckedItems)
                        internationalerVersand2.Versandregion += string.Format("{0},", (object)this.getVersandlaenderId(checkedItem));
                    this.oVersandInfo.lstInternationalerVersand.Add(internationalerVersand2);
                }
                // The third international slot is built exactly like the first, using
                // clbIntVersand3.
                if (!string.IsNullOrEmpty(this.cbInternationalerVersand3.Text))
                {
                    InternationalerVersand internationalerVersand3 = new InternationalerVersand();
                    internationalerVersand3.Versandmethode = this.getInternationalerVersandId(this.cbInternationalerVersand3.Text);
                    internationalerVersand3.Euro = double.Parse(this.tbInternationalerVersandEuro3.Text == string.Empty ? "0" : this.tbInternationalerVersandEuro3.Text);
                    internationalerVersand3.WeitereArtikel = double.Parse(this.tbInternationalerVersandWeitereArtikel3.Text == string.Empty ? "0" : this.tbInternationalerVersandWeitereArtikel3.Text);
                    foreach (string checkedItem in this.clbIntVersand3.CheckedItems)
                        internationalerVersand3.Versandregion += string.Format("{0},", (object)this.getVersandlaenderId(checkedItem));
                    this.oVersandInfo.lstInternationalerVersand.Add(internationalerVersand3);
                }
                // Walks the panel's checkboxes in the order they were added, which is DisplayText
                // order. Each checked box is mapped back to its PaymentOption id with a trailing
                // comma.
                foreach (Control control in this.gbZahlungsmethoden.Controls)
                {
                    if (control.GetType() == typeof(CheckBox) && ((CheckBox)control).Checked)
                        this.oVersandInfo.Zahlungsmethoden += string.Format("{0},", (object)this.getZahlungsmethodeId(((CheckBox)control).Text));
                }
                // Is null unless a PayPal prompt completed during this or an earlier OK click.
                this.oVersandInfo.PayPalEmail = this.cTmpPayPalAdresse;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Cancels without touching oVersandInfo, so Versandinformationen still returns what was
        /// passed in.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
        /// <summary>
        /// Wired to every price text box. On focus loss it replaces the text with validateTextBox's
        /// result, so the later double.Parse reads the normalized value.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            ((Control)sender).Text = this.validateTextBox(((Control)sender).Text);
        }
        /// <summary>
        /// Dispatches on the control Name, so the strings must match the designer names. It reacts
        /// only to Click, so checking a radio button in code does not call setControlAnsicht.
        /// </summary>
        private void rb_Click(object sender, EventArgs e)
        {
            if (((Control)sender).Name == "rbKeinVersand")
                this.setControlAnsicht(Versandart.KeinVersand);
            if (((Control)sender).Name == "rbInlandVersand")
                this.setControlAnsicht(Versandart.InlandVersand);
            if (!(((Control)sender).Name == "rbInlandInternationalVersand"))
                return;
            this.setControlAnsicht(Versandart.InternationalerVersand);
        }
        /// <summary>
        /// Pushes a stored VersandInfo into the controls. It relies on the four dictionaries and
        /// list items that the fill methods loaded.
        /// </summary>
        private void fillVersandInfoGui()
        {
            if (this.oVersandInfo.Versandart == Versandart.KeinVersand)
                this.rbKeinVersand.Checked = true;
            if (this.oVersandInfo.Versandart == Versandart.InlandVersand)
                this.rbInlandVersand.Checked = true;
            if (this.oVersandInfo.Versandart == Versandart.InternationalerVersand)
                this.rbInlandInternationalVersand.Checked = true;
            // Splitting "A,B," gives ["A","B",""]. Stopping the loop at Length - 1 skips the empty
            // element left by the trailing comma.
            if (!string.IsNullOrEmpty(this.oVersandInfo.Versandregion))
            {
                string[] strArray1 = this.oVersandInfo.Versandregion.Split(',');
                // Ids missing from dicVersandlaender resolve to an empty text.
                // setVersandlaenderChecked then checks an item only if FindStringExact finds a
                // match.
                for (int index = 0; index < strArray1.Length - 1; ++index)
                    this.setVersandlaenderChecked(this.getVersandlaenderBezeichnung(strArray1[index]), 0);
            }
            // Any nonzero Schnellversand value ticks the express checkbox.
            if (this.oVersandInfo.Schnellversand == 0)
                this.cbExpressVersand.Checked = false;
            else
                this.cbExpressVersand.Checked = true;
            // The first three entries fill slots 1 to 3 in list order. The default branch ignores
            // any further entries.
            if (this.oVersandInfo.lstInlandVersand.Count > 0)
            {
                int num1 = 0;
                foreach (Inlandversand inlandversand in this.oVersandInfo.lstInlandVersand)
                {
                    ++num1;
                    switch (num1)
                    {
                        case 1:
                            this.cbInlandversand1.Text = this.getInlandversandBezeichnung(inlandversand.Versandmethode);
                            this.tbInlandversandEuro1.Text = inlandversand.Euro.ToString();
                            this.tbInlandversandWeitereArtikel1.Text = inlandversand.WeitereArtikel.ToString();
                            continue;
                        case 2:
                            this.cbInlandversand2.Text = this.getInlandversandBezeichnung(inlandversand.Versandmethode);
                            this.tbInlandversandEuro2.Text = inlandversand.Euro.ToString();
                            this.tbInlandversandWeitereArtikel2.Text = inlandversand.WeitereArtikel.ToString();
                            continue;
                        case 3:
                            this.cbInlandversand3.Text = this.getInlandversandBezeichnung(inlandversand.Versandmethode);
                            this.tbInlandversandEuro3.Text = inlandversand.Euro.ToString();
                            this.tbInlandversandWeitereArtikel3.Text = inlandversand.WeitereArtikel.ToString();
                            continue;
                        default:
                            continue;
                    }
                }
            }
            // International entries fill their slots the same way, and each entry's region ids are
            // checked in that slot's own list (targets 1 to 3).
            if (this.oVersandInfo.lstInternationalerVersand.Count > 0)
            {
                int num1 = 0;
                foreach (InternationalerVersand internationalerVersand in this.oVersandInfo.lstInternationalerVersand)
                {
                    ++num1;
                    switch (num1)
                    {
                        case 1:
                            this.cbInternationalerVersand1.Text = this.getInternationalerVersandBezeichnung(internationalerVersand.Versandmethode);
                            this.tbInternationalerVersandEuro1.Text = internationalerVersand.Euro.ToString();
                            this.tbInternationalerVersandWeitereArtikel1.Text = internationalerVersand.WeitereArtikel.ToString();
                            // Applies the same trailing-comma split as the top-level regions, on
                            // the entry's own Versandregion string.
                            string[] strArray2 = internationalerVersand.Versandregion.Split(',');
                            for (int index = 0; index < strArray2.Length - 1; ++index)
                            {
                                this.setVersandlaenderChecked(this.getVersandlaenderBezeichnung(strArray2[index]), 1);
                            }
                            continue;
                        case 2:
                            this.cbInternationalerVersand2.Text = this.getInternationalerVersandBezeichnung(internationalerVersand.Versandmethode);
                            this.tbInternationalerVersandEuro2.Text = internationalerVersand.Euro.ToString();
                            this.tbInternationalerVersandWeitereArtikel2.Text = internationalerVersand.WeitereArtikel.ToString();
                            string[] strArray3 = internationalerVersand.Versandregion.Split(',');
                            for (int index = 0; index < strArray3.Length - 1; ++index)
                            {
                                this.setVersandlaenderChecked(this.getVersandlaenderBezeichnung(strArray3[index]), 2);
                            }
                            continue;
                        case 3:
                            this.cbInternationalerVersand3.Text = this.getInternationalerVersandBezeichnung(internationalerVersand.Versandmethode);
                            this.tbInternationalerVersandEuro3.Text = internationalerVersand.Euro.ToString();
                            this.tbInternationalerVersandWeitereArtikel3.Text = internationalerVersand.WeitereArtikel.ToString();
                            string[] strArray4 = internationalerVersand.Versandregion.Split(',');
                            for (int index = 0; index < strArray4.Length - 1; ++index)
                            {
                                this.setVersandlaenderChecked(this.getVersandlaenderBezeichnung(strArray4[index]), 3);
                            }
                            continue;
                        default:
                            continue;
                    }
                }
            }
            // Payment ids are matched to checkbox names built as "cb" + id. This only works
            // because fillZahlungsmethoden named the boxes that way.
            if (string.IsNullOrEmpty(this.oVersandInfo.Zahlungsmethoden))
                return;
            string[] strArray5 = this.oVersandInfo.Zahlungsmethoden.Split(',');
            for (int index1 = 0; index1 < strArray5.Length - 1; ++index1)
            {
                foreach (Control control in this.gbZahlungsmethoden.Controls)
                {
                    if (control.GetType() == typeof(CheckBox) && control.Name == "cb" + strArray5[index1])
                        ((CheckBox)control).Checked = true;
                }
            }
        }
        /// <summary>
        /// Adds each Description to all four location check lists, so they share one item order.
        /// Dictionary.Add throws if a ShippingLocation repeats, so keys must be unique.
        /// </summary>
        private void fillVersandlaender()
        {
            foreach (DataRow dataRow in DB.getDataRows("SELECT ShippingLocation, Description FROM ebay_de_versandlaender").Rows)
            {
                this.clbVersandlaender.Items.Add((object)dataRow[1].ToString());
                this.clbIntVersand1.Items.Add((object)dataRow[1].ToString());
                this.clbIntVersand2.Items.Add((object)dataRow[1].ToString());
                this.clbIntVersand3.Items.Add((object)dataRow[1].ToString());
                this.dicVersandlaender.Add(dataRow[0].ToString(), dataRow[1].ToString());
            }
        }
        /// <summary>
        /// Creates one checkbox per payment option at runtime, skipping StandardPayment. The boxes
        /// stack 25 px apart: num starts at -15, so their y positions are 5, 30, 55, and so on.
        /// </summary>
        private void fillZahlungsmethoden()
        {
            int num = -15;
            foreach (DataRow dataRow in DB.getDataRows("SELECT PaymentOption, DisplayText FROM ebay_de_zahlungsmethoden ORDER BY DisplayText").Rows)
            {
                if (!(dataRow[0].ToString() == "StandardPayment"))
                {
                    // The Name "cb" + PaymentOption is the key that fillVersandInfoGui uses to
                    // re-check boxes. The visible Text is what the OK handler and the check
                    // methods compare against.
                    this.gbZahlungsmethoden.Controls.Add((Control)new CheckBox()
                    {
                        Text = dataRow[1].ToString(),
                        Name = string.Format("cb{0}", (object)dataRow[0].ToString()),
                        Location = new Point(15, num + 20),
                        Size = new Size(200, 17)
                    });
                    num += 25;
                    this.dicZahlungsmethoden.Add(dataRow[0].ToString(), dataRow[1].ToString());
                }
            }
        }
        /// <summary>
        /// Puts an empty first item in each domestic combo box so a slot can be left unused. Note
        /// that column 0 here is Description and column 1 is the id.
        /// </summary>
        private void fillInlandversand()
        {
            this.cbInlandversand1.Items.Add((object)"");
            this.cbInlandversand2.Items.Add((object)"");
            this.cbInlandversand3.Items.Add((object)"");
            // Only ids below 50000 are treated as domestic. int.Parse requires every
            // ShippingServiceID to be an integer.
            foreach (DataRow dataRow in DB.getDataRows("SELECT Description, ShippingServiceID FROM ebay_de_versandarten WHERE ShippingServiceID < 50000").Rows)
            {
                this.cbInlandversand1.Items.Add((object)dataRow[0].ToString());
                this.cbInlandversand2.Items.Add((object)dataRow[0].ToString());
                this.cbInlandversand3.Items.Add((object)dataRow[0].ToString());
                this.dicInlandversand.Add(int.Parse(dataRow[1].ToString()), dataRow[0].ToString());
            }
        }
        /// <summary>
        /// Builds the international counterpart of fillInlandversand from ids above 50000, with the
        /// same blank first item in each combo box.
        /// </summary>
        private void fillInternationalerVersand()
        {
            this.cbInternationalerVersand1.Items.Add((object)"");
            this.cbInternationalerVersand2.Items.Add((object)"");
            this.cbInternationalerVersand3.Items.Add((object)"");
            foreach (DataRow dataRow in DB.getDataRows("SELECT Description, ShippingServiceID FROM ebay_de_versandarten WHERE ShippingServiceID > 50000").Rows)
            {
                this.cbInternationalerVersand1.Items.Add((object)dataRow[0].ToString());
                this.cbInternationalerVersand2.Items.Add((object)dataRow[0].ToString());
                this.cbInternationalerVersand3.Items.Add((object)dataRow[0].ToString());
                this.dicInternationalerVersand.Add(int.Parse(dataRow[1].ToString()), dataRow[0].ToString());
            }
        }
        /// <summary>
        /// Looks up an id from a display text by scanning the values linearly, returning the first
        /// match in enumeration order. An unknown text gives an empty id, which would be written as
        /// a lone comma.
        /// </summary>
        private string getVersandlaenderId(string pBezeichnung)
        {
            foreach (KeyValuePair<string, string> keyValuePair in this.dicVersandlaender)
            {
                if (pBezeichnung.Equals(keyValuePair.Value))
                    return keyValuePair.Key;
            }
            return string.Empty;
        }
        /// <summary>
        /// Scans the keys for an exact, case-sensitive match. It returns an empty string when the
        /// id is unknown.
        /// </summary>
        private string getVersandlaenderBezeichnung(string pKey)
        {
            foreach (KeyValuePair<string, string> keyValuePair in this.dicVersandlaender)
            {
                if (pKey.Equals(keyValuePair.Key))
                    return keyValuePair.Value;
            }
            return string.Empty;
        }
        /// <summary>
        /// pZiel picks the check list: 0 is the top-level locations, and 1 to 3 are the
        /// international slot lists. Other values, or texts that FindStringExact cannot find (it
        /// returns -1), change nothing.
        /// </summary>
        private void setVersandlaenderChecked(string pBezeichnung, int pZiel)
        {
            if (pZiel == 0)
            {
                int num = this.clbVersandlaender.FindStringExact(pBezeichnung);
                if (num > -1)
                    this.clbVersandlaender.SetItemCheckState(num, CheckState.Checked);
            }
            if (pZiel == 1)
            {
                int num = this.clbIntVersand1.FindStringExact(pBezeichnung);
                if (num > -1)
                    this.clbIntVersand1.SetItemCheckState(num, CheckState.Checked);
            }
            if (pZiel == 2)
            {
                int num = this.clbIntVersand2.FindStringExact(pBezeichnung);
                if (num > -1)
                    this.clbIntVersand2.SetItemCheckState(num, CheckState.Checked);
            }
            if (pZiel != 3)
                return;
            int num1 = this.clbIntVersand3.FindStringExact(pBezeichnung);
            if (num1 <= -1)
                return;
            this.clbIntVersand3.SetItemCheckState(num1, CheckState.Checked);
        }
        /// <summary>
        /// Maps a domestic combo text back to its ShippingServiceID. It returns -1 when the text is
        /// not a known description.
        /// </summary>
        private int getInlandversandId(string pBezeichnung)
        {
            foreach (KeyValuePair<int, string> keyValuePair in this.dicInlandversand)
            {
                if (pBezeichnung.Equals(keyValuePair.Value))
                    return keyValuePair.Key;
            }
            return -1;
        }
        /// <summary>
        /// Maps a domestic id to its description. An unknown id gives an empty text, which leaves
        /// that combo box blank.
        /// </summary>
        private string getInlandversandBezeichnung(int pKey)
        {
            foreach (KeyValuePair<int, string> keyValuePair in this.dicInlandversand)
            {
                if (pKey.Equals(keyValuePair.Key))
                    return keyValuePair.Value;
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps an international combo text back to its id. It returns -1 when the text is not
        /// found.
        /// </summary>
        private int getInternationalerVersandId(string pBezeichnung)
        {
            foreach (KeyValuePair<int, string> keyValuePair in this.dicInternationalerVersand)
            {
                if (pBezeichnung.Equals(keyValuePair.Value))
                    return keyValuePair.Key;
            }
            return -1;
        }
        /// <summary>
        /// Maps an international id to its description. An unknown id gives an empty string.
        /// </summary>
        private string getInternationalerVersandBezeichnung(int pKey)
        {
            foreach (KeyValuePair<int, string> keyValuePair in this.dicInternationalerVersand)
            {
                if (pKey.Equals(keyValuePair.Key))
                    return keyValuePair.Value;
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the PaymentOption id for a checkbox text. If two options share a DisplayText,
        /// the first one enumerated wins.
        /// </summary>
        private string getZahlungsmethodeId(string pBezeichnung)
        {
            foreach (KeyValuePair<string, string> keyValuePair in this.dicZahlungsmethoden)
            {
                if (pBezeichnung.Equals(keyValuePair.Value))
                    return keyValuePair.Key;
            }
            return string.Empty;
        }
        /// <summary>
        /// Leaves empty input empty, so the OK handler's "0" fallback still applies. Any other text
        /// is replaced by the ToString of EingabenCheck.checkeEingabe's result.
        /// </summary>
        private string validateTextBox(string pWert)
        {
            if (string.IsNullOrEmpty(pWert))
                return string.Empty;
            return EingabenCheck.checkeEingabe(pWert, "real", 10, "+f", false).ToString();
        }
        /// <summary>
        /// Sets which sections the chosen shipping mode allows. The payment panel is never touched
        /// here.
        /// </summary>
        private void setControlAnsicht(Versandart pVersandart)
        {
            // No shipping disables every shipping control including express, unchecks all location
            // lists, and blanks every slot. Only the express checkbox's checked state is kept.
            if (pVersandart == Versandart.KeinVersand)
            {
                this.clbVersandlaender.Enabled = false;
                this.cbInlandversand1.Enabled = false;
                this.cbInlandversand2.Enabled = false;
                this.cbInlandversand3.Enabled = false;
                this.tbInlandversandEuro1.Enabled = false;
                this.tbInlandversandEuro2.Enabled = false;
                this.tbInlandversandEuro3.Enabled = false;
                this.tbInlandversandWeitereArtikel1.Enabled = false;
                this.tbInlandversandWeitereArtikel2.Enabled = false;
                this.tbInlandversandWeitereArtikel3.Enabled = false;
                this.cbInternationalerVersand1.Enabled = false;
                this.cbInternationalerVersand2.Enabled = false;
                this.cbInternationalerVersand3.Enabled = false;
                this.clbIntVersand1.Enabled = false;
                this.clbIntVersand2.Enabled = false;
                this.clbIntVersand3.Enabled = false;
                this.tbInternationalerVersandEuro1.Enabled = false;
                this.tbInternationalerVersandEuro2.Enabled = false;
                this.tbInternationalerVersandEuro3.Enabled = false;
                this.tbInternationalerVersandWeitereArtikel1.Enabled = false;
                this.tbInternationalerVersandWeitereArtikel2.Enabled = false;
                this.tbInternationalerVersandWeitereArtikel3.Enabled = false;
                this.cbExpressVersand.Enabled = false;
                for (int index = 0; index < this.clbVersandlaender.Items.Count; ++index)
                    this.clbVersandlaender.SetItemChecked(index, false);
                this.cbInlandversand1.Text = string.Empty;
                this.cbInlandversand2.Text = string.Empty;
                this.cbInlandversand3.Text = string.Empty;
                this.tbInlandversandEuro1.Text = string.Empty;
                this.tbInlandversandEuro2.Text = string.Empty;
                this.tbInlandversandEuro3.Text = string.Empty;
                this.tbInlandversandWeitereArtikel1.Text = string.Empty;
                this.tbInlandversandWeitereArtikel2.Text = string.Empty;
                this.tbInlandversandWeitereArtikel3.Text = string.Empty;
                this.cbInternationalerVersand1.Text = string.Empty;
                this.cbInternationalerVersand2.Text = string.Empty;
                this.cbInternationalerVersand3.Text = string.Empty;
                for (int index = 0; index < this.clbIntVersand1.Items.Count; ++index)
                    this.clbIntVersand1.SetItemChecked(index, false);
                for (int index = 0; index < this.clbIntVersand2.Items.Count; ++index)
                    this.clbIntVersand2.SetItemChecked(index, false);
                for (int index = 0; index < this.clbIntVersand3.Items.Count; ++index)
                    this.clbIntVersand3.SetItemChecked(index, false);
                this.tbInternationalerVersandEuro1.Text = string.Empty;
                this.tbInternationalerVersandEuro2.Text = string.Empty;
                this.tbInternationalerVersandEuro3.Text = string.Empty;
                this.tbInternationalerVersandWeitereArtikel1.Text = string.Empty;
                this.tbInternationalerVersandWeitereArtikel2.Text = string.Empty;
                this.tbInternationalerVersandWeitereArtikel3.Text = string.Empty;
            }
            // Domestic only enables the domestic slots and express, and keeps their values. The
            // top-level location list and all international slots are disabled and cleared.
            if (pVersandart == Versandart.InlandVersand)
            {
                this.clbVersandlaender.Enabled = false;
                this.cbInlandversand1.Enabled = true;
                this.cbInlandversand2.Enabled = true;
                this.cbInlandversand3.Enabled = true;
                this.tbInlandversandEuro1.Enabled = true;
                this.tbInlandversandEuro2.Enabled = true;
                this.tbInlandversandEuro3.Enabled = true;
                this.tbInlandversandWeitereArtikel1.Enabled = true;
                this.tbInlandversandWeitereArtikel2.Enabled = true;
                this.tbInlandversandWeitereArtikel3.Enabled = true;
                this.cbInternationalerVersand1.Enabled = false;
                this.cbInternationalerVersand2.Enabled = false;
                this.cbInternationalerVersand3.Enabled = false;
                this.clbIntVersand1.Enabled = false;
                this.clbIntVersand2.Enabled = false;
                this.clbIntVersand3.Enabled = false;
                this.tbInternationalerVersandEuro1.Enabled = false;
                this.tbInternationalerVersandEuro2.Enabled = false;
                this.tbInternationalerVersandEuro3.Enabled = false;
                this.tbInternationalerVersandWeitereArtikel1.Enabled = false;
                this.tbInternationalerVersandWeitereArtikel2.Enabled = false;
                this.tbInternationalerVersandWeitereArtikel3.Enabled = false;
                this.cbExpressVersand.Enabled = true;
                for (int index = 0; index < this.clbVersandlaender.Items.Count; ++index)
                    this.clbVersandlaender.SetItemChecked(index, false);
                this.cbInternationalerVersand1.Text = string.Empty;
                this.cbInternationalerVersand2.Text = string.Empty;
                this.cbInternationalerVersand3.Text = string.Empty;
                for (int index = 0; index < this.clbIntVersand1.Items.Count; ++index)
                    this.clbIntVersand1.SetItemChecked(index, false);
                for (int index = 0; index < this.clbIntVersand2.Items.Count; ++index)
                    this.clbIntVersand2.SetItemChecked(index, false);
                for (int index = 0; index < this.clbIntVersand3.Items.Count; ++index)
                    this.clbIntVersand3.SetItemChecked(index, false);
                this.tbInternationalerVersandEuro1.Text = string.Empty;
                this.tbInternationalerVersandEuro2.Text = string.Empty;
                this.tbInternationalerVersandEuro3.Text = string.Empty;
                this.tbInternationalerVersandWeitereArtikel1.Text = string.Empty;
                this.tbInternationalerVersandWeitereArtikel2.Text = string.Empty;
                this.tbInternationalerVersandWeitereArtikel3.Text = string.Empty;
            }
            // Domestic plus international enables everything. It clears nothing, so values left
            // from an earlier mode stay visible.
            if (pVersandart != Versandart.InternationalerVersand)
                return;
            this.clbVersandlaender.Enabled = true;
            this.cbInlandversand1.Enabled = true;
            this.cbInlandversand2.Enabled = true;
            this.cbInlandversand3.Enabled = true;
            this.tbInlandversandEuro1.Enabled = true;
            this.tbInlandversandEuro2.Enabled = true;
            this.tbInlandversandEuro3.Enabled = true;
            this.tbInlandversandWeitereArtikel1.Enabled = true;
            this.tbInlandversandWeitereArtikel2.Enabled = true;
            this.tbInlandversandWeitereArtikel3.Enabled = true;
            this.cbInternationalerVersand1.Enabled = true;
            this.cbInternationalerVersand2.Enabled = true;
            this.cbInternationalerVersand3.Enabled = true;
            this.clbIntVersand1.Enabled = true;
            this.clbIntVersand2.Enabled = true;
            this.clbIntVersand3.Enabled = true;
            this.tbInternationalerVersandEuro1.Enabled = true;
            this.tbInternationalerVersandEuro2.Enabled = true;
            this.tbInternationalerVersandEuro3.Enabled = true;
            this.tbInternationalerVersandWeitereArtikel1.Enabled = true;
            this.tbInternationalerVersandWeitereArtikel2.Enabled = true;
            this.tbInternationalerVersandWeitereArtikel3.Enabled = true;
            this.cbExpressVersand.Enabled = true;
        }
        /// <summary>
        /// Compares visible texts: the payment box must read exactly "Nachnahme", and a domestic
        /// slot must read exactly "Nachnahme (inkl. aller Gebühren)". These texts come from the
        /// queried descriptions.
        /// </summary>
        private bool checkNachnahmeBeforeUpdate()
        {
            bool flag = false;
            foreach (Control control in this.gbZahlungsmethoden.Controls)
            {
                if (control.GetType() == typeof(CheckBox) && ((CheckBox)control).Checked && ((CheckBox)control).Text == "Nachnahme")
                {
                    flag = true;
                    break;
                }
            }
            // When cash on delivery is not selected, there is no constraint, so the check passes.
            if (!flag)
                return true;
            return this.cbInlandversand1.Text == "Nachnahme (inkl. aller Gebühren)" || this.cbInlandversand2.Text == "Nachnahme (inkl. aller Gebühren)" || this.cbInlandversand3.Text == "Nachnahme (inkl. aller Gebühren)";
        }
        /// <summary>
        /// The no-shipping mode is exempt. Otherwise at least one payment checkbox in the panel
        /// must be ticked.
        /// </summary>
        private bool checkZahlungsmethoden()
        {
            if (this.rbKeinVersand.Checked)
                return true;
            int num = 0;
            foreach (Control control in this.gbZahlungsmethoden.Controls)
            {
                if (control.GetType() == typeof(CheckBox) && ((CheckBox)control).Checked)
                    ++num;
            }
            return num > 0;
        }
        /// <summary>
        /// Passes when express is unticked. Otherwise one of the three domestic combo boxes must
        /// read exactly "Expressversand".
        /// </summary>
        private bool checkSchnellversand()
        {
            return !this.cbExpressVersand.Checked || (this.cbInlandversand1.Text == "Expressversand" || this.cbInlandversand2.Text == "Expressversand" || this.cbInlandversand3.Text == "Expressversand");
        }
        /// <summary>
        /// Returns the checked state of the first checkbox whose text is "PayPal". It returns false
        /// when no such option was loaded.
        /// </summary>
        private bool checkPayPalCheckBox()
        {
            foreach (Control current in this.gbZahlungsmethoden.Controls)
            {
                if (current.GetType() == typeof(CheckBox) && ((CheckBox)current).Text == "PayPal")
                    return ((CheckBox)current).Checked;
            }
            return false;
        }

        /// <summary>
        /// Lays out the fixed 645x650 dialog and hooks up its events: TextBox_Leave on every price
        /// box, rb_Click on the three radio buttons, and the OK and cancel handlers. Payment
        /// checkboxes are added later by fillZahlungsmethoden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EbayLaufendeAngeboteAendernMassenupdateVersanddaten));
            this.groupBox1 = new GroupBox();
            this.clbVersandlaender = new CheckedListBox();
            this.rbInlandInternationalVersand = new RadioButton();
            this.rbInlandVersand = new RadioButton();
            this.rbKeinVersand = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.cbExpressVersand = new CheckBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.tbInlandversandWeitereArtikel3 = new TextBox();
            this.tbInlandversandWeitereArtikel2 = new TextBox();
            this.tbInlandversandWeitereArtikel1 = new TextBox();
            this.tbInlandversandEuro3 = new TextBox();
            this.tbInlandversandEuro2 = new TextBox();
            this.tbInlandversandEuro1 = new TextBox();
            this.cbInlandversand3 = new ComboBox();
            this.cbInlandversand2 = new ComboBox();
            this.cbInlandversand1 = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.tbInternationalerVersandWeitereArtikel3 = new TextBox();
            this.tbInternationalerVersandEuro3 = new TextBox();
            this.label11 = new Label();
            this.clbIntVersand3 = new CheckedListBox();
            this.cbInternationalerVersand3 = new ComboBox();
            this.tbInternationalerVersandWeitereArtikel2 = new TextBox();
            this.tbInternationalerVersandEuro2 = new TextBox();
            this.label8 = new Label();
            this.clbIntVersand2 = new CheckedListBox();
            this.cbInternationalerVersand2 = new ComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tbInternationalerVersandWeitereArtikel1 = new TextBox();
            this.tbInternationalerVersandEuro1 = new TextBox();
            this.label3 = new Label();
            this.clbIntVersand1 = new CheckedListBox();
            this.cbInternationalerVersand1 = new ComboBox();
            this.groupBox4 = new GroupBox();
            this.gbZahlungsmethoden = new Panel();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.button1 = new Button();
            this.button2 = new Button();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add((Control)this.clbVersandlaender);
            this.groupBox1.Controls.Add((Control)this.rbInlandInternationalVersand);
            this.groupBox1.Controls.Add((Control)this.rbInlandVersand);
            this.groupBox1.Controls.Add((Control)this.rbKeinVersand);
            this.groupBox1.Location = new Point(7, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(388, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Versand";
            this.clbVersandlaender.FormattingEnabled = true;
            this.clbVersandlaender.Location = new Point(175, 15);
            this.clbVersandlaender.Name = "clbVersandlaender";
            this.clbVersandlaender.Size = new Size(205, 49);
            this.clbVersandlaender.TabIndex = 3;
            this.rbInlandInternationalVersand.AutoSize = true;
            this.rbInlandInternationalVersand.Location = new Point(25, 53);
            this.rbInlandInternationalVersand.Name = "rbInlandInternationalVersand";
            this.rbInlandInternationalVersand.Size = new Size(136, 17);
            this.rbInlandInternationalVersand.TabIndex = 2;
            this.rbInlandInternationalVersand.TabStop = true;
            this.rbInlandInternationalVersand.Text = "I&nland und International";
            this.rbInlandInternationalVersand.UseVisualStyleBackColor = true;
            this.rbInlandInternationalVersand.Click += new EventHandler(this.rb_Click);
            this.rbInlandVersand.AutoSize = true;
            this.rbInlandVersand.Location = new Point(25, 34);
            this.rbInlandVersand.Name = "rbInlandVersand";
            this.rbInlandVersand.Size = new Size(124, 17);
            this.rbInlandVersand.TabIndex = 1;
            this.rbInlandVersand.TabStop = true;
            this.rbInlandVersand.Text = "&Inländischer Versand";
            this.rbInlandVersand.UseVisualStyleBackColor = true;
            this.rbInlandVersand.Click += new EventHandler(this.rb_Click);
            this.rbKeinVersand.AutoSize = true;
            this.rbKeinVersand.Location = new Point(25, 15);
            this.rbKeinVersand.Name = "rbKeinVersand";
            this.rbKeinVersand.Size = new Size(88, 17);
            this.rbKeinVersand.TabIndex = 0;
            this.rbKeinVersand.TabStop = true;
            this.rbKeinVersand.Text = "&Kein Versand";
            this.rbKeinVersand.UseVisualStyleBackColor = true;
            this.rbKeinVersand.Click += new EventHandler(this.rb_Click);
            this.groupBox2.Controls.Add((Control)this.cbExpressVersand);
            this.groupBox2.Controls.Add((Control)this.label2);
            this.groupBox2.Controls.Add((Control)this.label1);
            this.groupBox2.Controls.Add((Control)this.tbInlandversandWeitereArtikel3);
            this.groupBox2.Controls.Add((Control)this.tbInlandversandWeitereArtikel2);
            this.groupBox2.Controls.Add((Control)this.tbInlandversandWeitereArtikel1);
            this.groupBox2.Controls.Add((Control)this.tbInlandversandEuro3);
            this.groupBox2.Controls.Add((Control)this.tbInlandversandEuro2);
            this.groupBox2.Controls.Add((Control)this.tbInlandversandEuro1);
            this.groupBox2.Controls.Add((Control)this.cbInlandversand3);
            this.groupBox2.Controls.Add((Control)this.cbInlandversand2);
            this.groupBox2.Controls.Add((Control)this.cbInlandversand1);
            this.groupBox2.Location = new Point(7, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(388, 134);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Inlandversand";
            this.cbExpressVersand.AutoSize = true;
            this.cbExpressVersand.Location = new Point(8, 109);
            this.cbExpressVersand.Name = "cbExpressVersand";
            this.cbExpressVersand.Size = new Size(183, 17);
            this.cbExpressVersand.TabIndex = 11;
            this.cbExpressVersand.Text = "Schne&llversand(Expressversand!)";
            this.cbExpressVersand.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(322, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "weiterer Art:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(263, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "EUR";
            this.tbInlandversandWeitereArtikel3.Location = new Point(324, 79);
            this.tbInlandversandWeitereArtikel3.Name = "tbInlandversandWeitereArtikel3";
            this.tbInlandversandWeitereArtikel3.Size = new Size(51, 20);
            this.tbInlandversandWeitereArtikel3.TabIndex = 8;
            this.tbInlandversandWeitereArtikel3.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInlandversandWeitereArtikel2.Location = new Point(324, 54);
            this.tbInlandversandWeitereArtikel2.Name = "tbInlandversandWeitereArtikel2";
            this.tbInlandversandWeitereArtikel2.Size = new Size(51, 20);
            this.tbInlandversandWeitereArtikel2.TabIndex = 5;
            this.tbInlandversandWeitereArtikel2.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInlandversandWeitereArtikel1.Location = new Point(324, 27);
            this.tbInlandversandWeitereArtikel1.Name = "tbInlandversandWeitereArtikel1";
            this.tbInlandversandWeitereArtikel1.Size = new Size(51, 20);
            this.tbInlandversandWeitereArtikel1.TabIndex = 2;
            this.tbInlandversandWeitereArtikel1.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInlandversandEuro3.Location = new Point(261, 79);
            this.tbInlandversandEuro3.Name = "tbInlandversandEuro3";
            this.tbInlandversandEuro3.Size = new Size(51, 20);
            this.tbInlandversandEuro3.TabIndex = 7;
            this.tbInlandversandEuro3.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInlandversandEuro2.Location = new Point(261, 53);
            this.tbInlandversandEuro2.Name = "tbInlandversandEuro2";
            this.tbInlandversandEuro2.Size = new Size(51, 20);
            this.tbInlandversandEuro2.TabIndex = 4;
            this.tbInlandversandEuro2.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInlandversandEuro1.Location = new Point(261, 27);
            this.tbInlandversandEuro1.Name = "tbInlandversandEuro1";
            this.tbInlandversandEuro1.Size = new Size(51, 20);
            this.tbInlandversandEuro1.TabIndex = 1;
            this.tbInlandversandEuro1.Leave += new EventHandler(this.TextBox_Leave);
            this.cbInlandversand3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInlandversand3.FormattingEnabled = true;
            this.cbInlandversand3.Location = new Point(7, 80);
            this.cbInlandversand3.Name = "cbInlandversand3";
            this.cbInlandversand3.Size = new Size(244, 21);
            this.cbInlandversand3.TabIndex = 6;
            this.cbInlandversand2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInlandversand2.FormattingEnabled = true;
            this.cbInlandversand2.Location = new Point(7, 54);
            this.cbInlandversand2.Name = "cbInlandversand2";
            this.cbInlandversand2.Size = new Size(244, 21);
            this.cbInlandversand2.TabIndex = 3;
            this.cbInlandversand1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInlandversand1.FormattingEnabled = true;
            this.cbInlandversand1.Location = new Point(7, 27);
            this.cbInlandversand1.Name = "cbInlandversand1";
            this.cbInlandversand1.Size = new Size(244, 21);
            this.cbInlandversand1.TabIndex = 0;
            this.groupBox3.Controls.Add((Control)this.tbInternationalerVersandWeitereArtikel3);
            this.groupBox3.Controls.Add((Control)this.tbInternationalerVersandEuro3);
            this.groupBox3.Controls.Add((Control)this.label11);
            this.groupBox3.Controls.Add((Control)this.clbIntVersand3);
            this.groupBox3.Controls.Add((Control)this.cbInternationalerVersand3);
            this.groupBox3.Controls.Add((Control)this.tbInternationalerVersandWeitereArtikel2);
            this.groupBox3.Controls.Add((Control)this.tbInternationalerVersandEuro2);
            this.groupBox3.Controls.Add((Control)this.label8);
            this.groupBox3.Controls.Add((Control)this.clbIntVersand2);
            this.groupBox3.Controls.Add((Control)this.cbInternationalerVersand2);
            this.groupBox3.Controls.Add((Control)this.label5);
            this.groupBox3.Controls.Add((Control)this.label4);
            this.groupBox3.Controls.Add((Control)this.tbInternationalerVersandWeitereArtikel1);
            this.groupBox3.Controls.Add((Control)this.tbInternationalerVersandEuro1);
            this.groupBox3.Controls.Add((Control)this.label3);
            this.groupBox3.Controls.Add((Control)this.clbIntVersand1);
            this.groupBox3.Controls.Add((Control)this.cbInternationalerVersand1);
            this.groupBox3.Location = new Point(7, 267);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(388, 283);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Internationaler Versand";
            this.tbInternationalerVersandWeitereArtikel3.Location = new Point(324, 198);
            this.tbInternationalerVersandWeitereArtikel3.Name = "tbInternationalerVersandWeitereArtikel3";
            this.tbInternationalerVersandWeitereArtikel3.Size = new Size(50, 20);
            this.tbInternationalerVersandWeitereArtikel3.TabIndex = 10;
            this.tbInternationalerVersandWeitereArtikel3.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInternationalerVersandEuro3.Location = new Point(261, 198);
            this.tbInternationalerVersandEuro3.Name = "tbInternationalerVersandEuro3";
            this.tbInternationalerVersandEuro3.Size = new Size(51, 20);
            this.tbInternationalerVersandEuro3.TabIndex = 9;
            this.tbInternationalerVersandEuro3.Leave += new EventHandler(this.TextBox_Leave);
            this.label11.AutoSize = true;
            this.label11.Location = new Point(11, 225);
            this.label11.Name = "label11";
            this.label11.Size = new Size(34, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "nach:";
            this.clbIntVersand3.FormattingEnabled = true;
            this.clbIntVersand3.Location = new Point(51, 225);
            this.clbIntVersand3.Name = "clbIntVersand3";
            this.clbIntVersand3.Size = new Size(200, 49);
            this.clbIntVersand3.TabIndex = 11;
            this.cbInternationalerVersand3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInternationalerVersand3.FormattingEnabled = true;
            this.cbInternationalerVersand3.Location = new Point(7, 198);
            this.cbInternationalerVersand3.Name = "cbInternationalerVersand3";
            this.cbInternationalerVersand3.Size = new Size(244, 21);
            this.cbInternationalerVersand3.TabIndex = 8;
            this.tbInternationalerVersandWeitereArtikel2.Location = new Point(324, 116);
            this.tbInternationalerVersandWeitereArtikel2.Name = "tbInternationalerVersandWeitereArtikel2";
            this.tbInternationalerVersandWeitereArtikel2.Size = new Size(50, 20);
            this.tbInternationalerVersandWeitereArtikel2.TabIndex = 6;
            this.tbInternationalerVersandWeitereArtikel2.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInternationalerVersandEuro2.Location = new Point(261, 116);
            this.tbInternationalerVersandEuro2.Name = "tbInternationalerVersandEuro2";
            this.tbInternationalerVersandEuro2.Size = new Size(51, 20);
            this.tbInternationalerVersandEuro2.TabIndex = 5;
            this.tbInternationalerVersandEuro2.Leave += new EventHandler(this.TextBox_Leave);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(11, 143);
            this.label8.Name = "label8";
            this.label8.Size = new Size(34, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "nach:";
            this.clbIntVersand2.FormattingEnabled = true;
            this.clbIntVersand2.Location = new Point(51, 143);
            this.clbIntVersand2.Name = "clbIntVersand2";
            this.clbIntVersand2.Size = new Size(200, 49);
            this.clbIntVersand2.TabIndex = 7;
            this.cbInternationalerVersand2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInternationalerVersand2.FormattingEnabled = true;
            this.cbInternationalerVersand2.Location = new Point(7, 116);
            this.cbInternationalerVersand2.Name = "cbInternationalerVersand2";
            this.cbInternationalerVersand2.Size = new Size(244, 21);
            this.cbInternationalerVersand2.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(322, 16);
            this.label5.Name = "label5";
            this.label5.Size = new Size(63, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "weiterer Art:";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(266, 16);
            this.label4.Name = "label4";
            this.label4.Size = new Size(30, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "EUR";
            this.tbInternationalerVersandWeitereArtikel1.Location = new Point(324, 34);
            this.tbInternationalerVersandWeitereArtikel1.Name = "tbInternationalerVersandWeitereArtikel1";
            this.tbInternationalerVersandWeitereArtikel1.Size = new Size(50, 20);
            this.tbInternationalerVersandWeitereArtikel1.TabIndex = 2;
            this.tbInternationalerVersandWeitereArtikel1.Leave += new EventHandler(this.TextBox_Leave);
            this.tbInternationalerVersandEuro1.Location = new Point(261, 34);
            this.tbInternationalerVersandEuro1.Name = "tbInternationalerVersandEuro1";
            this.tbInternationalerVersandEuro1.Size = new Size(51, 20);
            this.tbInternationalerVersandEuro1.TabIndex = 1;
            this.tbInternationalerVersandEuro1.Leave += new EventHandler(this.TextBox_Leave);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(34, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "nach:";
            this.clbIntVersand1.FormattingEnabled = true;
            this.clbIntVersand1.Location = new Point(51, 61);
            this.clbIntVersand1.Name = "clbIntVersand1";
            this.clbIntVersand1.Size = new Size(200, 49);
            this.clbIntVersand1.TabIndex = 3;
            this.cbInternationalerVersand1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInternationalerVersand1.FormattingEnabled = true;
            this.cbInternationalerVersand1.Location = new Point(7, 34);
            this.cbInternationalerVersand1.Name = "cbInternationalerVersand1";
            this.cbInternationalerVersand1.Size = new Size(244, 21);
            this.cbInternationalerVersand1.TabIndex = 0;
            this.groupBox4.Controls.Add((Control)this.gbZahlungsmethoden);
            this.groupBox4.Location = new Point(401, 50);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(231, 500);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Zahlungsmethoden";
            this.gbZahlungsmethoden.AutoScroll = true;
            this.gbZahlungsmethoden.Dock = DockStyle.Fill;
            this.gbZahlungsmethoden.Location = new Point(3, 16);
            this.gbZahlungsmethoden.Name = "gbZahlungsmethoden";
            this.gbZahlungsmethoden.Size = new Size(225, 481);
            this.gbZahlungsmethoden.TabIndex = 0;
            this.cylatroDialogFooter1.BackColor = SystemColors.Control;
            this.cylatroDialogFooter1.Dock = DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new Point(0, 566);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new Size(639, 56);
            this.cylatroDialogFooter1.TabIndex = 4;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.Location = new Point(476, 584);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "&OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.Location = new Point(557, 584);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "&Abbrechen";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.cylatroDialogHeader1.BackColor = Color.White;
            this.cylatroDialogHeader1.Description = "Überschreiben Sie hier die Versanddaten für laufende Ebay-Angebote";
            this.cylatroDialogHeader1.Dock = DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = (Image)resources.GetObject("cylatroDialogHeader1.HelpImage");
            this.cylatroDialogHeader1.HelpText = "Wiki";
            this.cylatroDialogHeader1.HelpUrl = "http://wiki.example/index.php?title=3_Angebotsvorlagen_und_Angebote#3.1.3_Versand_und_Zahlung";
            this.cylatroDialogHeader1.Location = new Point(0, 0);
            this.cylatroDialogHeader1.Margin = new Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new Size(639, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Laufende Ebay-Angebote Versanddaten";
            this.cylatroDialogHeader1.TextImage = (Image)resources.GetObject("cylatroDialogHeader1.TextImage");
            this.cylatroDialogHeader1.TextResourceName = "";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(639, 622);
            this.Controls.Add((Control)this.cylatroDialogHeader1);
            this.Controls.Add((Control)this.button2);
            this.Controls.Add((Control)this.button1);
            this.Controls.Add((Control)this.cylatroDialogFooter1);
            this.Controls.Add((Control)this.groupBox4);
            this.Controls.Add((Control)this.groupBox3);
            this.Controls.Add((Control)this.groupBox2);
            this.Controls.Add((Control)this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(645, 650);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(645, 650);
            this.Name = "EbayLaufendeAngeboteAendernMassenupdateVersanddaten";
            this.Text = "Versanddaten ändern";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private Button button1;
        private Button button2;
        /// <summary>
        /// The top-level ship-to list. setControlAnsicht enables it only in the domestic plus
        /// international mode.
        /// </summary>
        private CheckedListBox clbVersandlaender;
        private RadioButton rbInlandInternationalVersand;
        private RadioButton rbInlandVersand;
        private RadioButton rbKeinVersand;
        private Label label2;
        private Label label1;
        private TextBox tbInlandversandWeitereArtikel3;
        private TextBox tbInlandversandWeitereArtikel2;
        private TextBox tbInlandversandWeitereArtikel1;
        private TextBox tbInlandversandEuro3;
        private TextBox tbInlandversandEuro2;
        private TextBox tbInlandversandEuro1;
        private ComboBox cbInlandversand3;
        private ComboBox cbInlandversand2;
        private ComboBox cbInlandversand1;
        private TextBox tbInternationalerVersandWeitereArtikel3;
        private TextBox tbInternationalerVersandEuro3;
        private Label label11;
        private CheckedListBox clbIntVersand3;
        private ComboBox cbInternationalerVersand3;
        private TextBox tbInternationalerVersandWeitereArtikel2;
        private TextBox tbInternationalerVersandEuro2;
        private Label label8;
        private CheckedListBox clbIntVersand2;
        private ComboBox cbInternationalerVersand2;
        private Label label5;
        private Label label4;
        private TextBox tbInternationalerVersandWeitereArtikel1;
        private TextBox tbInternationalerVersandEuro1;
        private Label label3;
        private CheckedListBox clbIntVersand1;
        private ComboBox cbInternationalerVersand1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        /// <summary>
        /// A scrolling Panel, not a GroupBox. Every payment validation and collection loop iterates
        /// its Controls.
        /// </summary>
        private Panel gbZahlungsmethoden;
        /// <summary>
        /// Its checked state is stored as Schnellversand 1 or 0 and is validated by
        /// checkSchnellversand.
        /// </summary>
        private CheckBox cbExpressVersand;
    }
}
