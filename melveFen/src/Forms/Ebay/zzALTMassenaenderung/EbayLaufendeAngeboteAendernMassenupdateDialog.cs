/*
 * Lets the user build a list of column updates for running eBay listings or listing templates and
 * turns it into SQL assignment text for the caller. The constructor temporarily reshapes the
 * caller's column list: "Preis" becomes a combo box choice mapped to subqueries, and a pseudo
 * entry for shipping and payment data is added. Each grid row gets a field in column 0, an
 * operation set automatically in column 1, and a value in column 2, edited through hidden controls
 * that the list view positions. Pressing OK walks the rows into cSQLUpdateColumns and
 * dSQLUpdateColumnsDic, shipping data is kept separately in oVersandInfo, and OK and the footer's
 * cancel both call manipulateSpaltenInfoEnd before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using lanvaFen;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    public partial class EbayLaufendeAngeboteAendernMassenupdateDialog : privaNix.cylatroDialog
    {
        /// <summary>
        /// pSpaltenInfo is stored as a reference rather than copied, so the changes made by
        /// manipulateSpaltenInfoStart are seen by the caller until manipulateSpaltenInfoEnd reverts
        /// them.
        /// </summary>
        public EbayLaufendeAngeboteAendernMassenupdateDialog(List<EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo> pSpaltenInfo, bool pShowPayPalZahlungsmethode, int pAnsicht)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.iAnsicht = pAnsicht;

            // Any value other than 2 keeps the header texts set in the designer, which describe
            // running listings.
            switch (iAnsicht)
            {
                case 1:
                    break;
                case 2:
                    // Mode 2 only changes the header wording; the update logic is the same for
                    // templates.
                    this.cylatroDialogHeader1.Text = "Ebay-Angebotsvorlagen Massenupdate";
                    this.cylatroDialogHeader1.Description = "Hier vergeben Sie die neuen Werte für Ihre Ebay-Angebotsvorlagen.";
                    break;
            }

            this.showPayPalZahlungsmethode = pShowPayPalZahlungsmethode;
            this.dbSpaltenInfo = pSpaltenInfo;
            // This must run before fillComboBoxes, otherwise the shipping pseudo entry would not
            // appear in the field drop-down.
            this.manipulateSpaltenInfoStart();
            this.fillComboBoxes();
        }

        /// <summary>
        /// Comma-separated assignments such as "colA = 1, colB = 'x'" built when OK is pressed; the
        /// footer's cancel sets it back to empty.
        /// </summary>
        public string getSQLUpdateFelder
        {
            get
            {
                return this.cSQLUpdateColumns;
            }
        }

        /// <summary>
        /// Maps each database field name to its assignment part, for example "= 'x'", built in the
        /// same pass as the string.
        /// </summary>
        public Dictionary<string, string> getSQLUpdateFelderDictionary
        {
            get
            {
                return this.dSQLUpdateColumnsDic;
            }
        }

        /// <summary>
        /// Null unless the shipping dialog was confirmed and its row was not removed afterwards.
        /// </summary>
        public VersandInfo Versandinformation
        {
            get
            {
                return this.oVersandInfo;
            }
        }

        /// <summary>
        /// Each map value contains the #KITEM# placeholder, which getOperator recognises so that
        /// the subquery is inserted without quotes.
        /// </summary>
        private void manipulateSpaltenInfoStart()
        {
            Dictionary<string, string> dicMapPreis = new Dictionary<string, string>();
            dicMapPreis.Add("Standard VK", "(SELECT fVKBrutto " +
                                                  " FROM ebay_item " +
                                                  "LEFT JOIN tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel " +
                                                 "WHERE kItem = #KITEM#)");
            dicMapPreis.Add("Ebay VK", "(SELECT MyEbayPrice = CASE WHEN tartikel.fEbayPreis > 0 THEN tartikel.fEbayPreis ELSE tartikel.fVKBrutto END " +
                                                  "FROM ebay_item " +
                                                  "LEFT JOIN tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel " +
                                                 "WHERE kItem = #KITEM#)");
            // Expects the list to contain an entry named "Preis"; it is switched to a varchar
            // combo box so the user picks one of the two keys above instead of typing a price.
            EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo si = this.getSpaltenInfo("Preis");
            si.dbEingabeControl = EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.ComboBox;
            si.dbMappingValues = dicMapPreis;
            si.dbSpalteTyp = "varchar";

            // This entry stands for the separate shipping dialog rather than a single column; it
            // is found again by its display name in manipulateSpaltenInfoEnd.
            EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo objVersandInfo = new EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo("noDBField", "Versanddaten/Zahlungsmethoden", "varchar", "", 500, EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.VersanddatenDialog);
            this.dbSpaltenInfo.Add(objVersandInfo);
        }

        /// <summary>
        /// Reverts the changes made at start so that the caller's list is usable again; Preis is
        /// set to a real text box regardless of what it was before.
        /// </summary>
        private void manipulateSpaltenInfoEnd()
        {
            EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo si = this.getSpaltenInfo("Preis");
            si.dbEingabeControl = EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.TextBox;
            si.dbMappingValues = null;
            si.dbSpalteTyp = "real";

            EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo objVersandInfo = this.getSpaltenInfo("Versanddaten/Zahlungsmethoden");
            this.dbSpaltenInfo.Remove(objVersandInfo);
        }

        private void fillComboBoxes()
        {
            // Four display names are left out of the drop-down, so those columns cannot be chosen
            // for an update.
            foreach (EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo si in this.dbSpaltenInfo)
            {
                if (si.dbSpaltenBezeichnung != "Auktionsnummer"
                    && si.dbSpaltenBezeichnung != "Startzeit"
                    && si.dbSpaltenBezeichnung != "Endzeit"
                    && si.dbSpaltenBezeichnung != "Benutzer")
                {
                    this.cbDatenbankfeld_lv.Items.Add(si.dbSpaltenBezeichnung);
                }
            }
        }

        /// <summary>
        /// Clears and refills the given combo box and returns the same instance; the codes passed
        /// to getOperatorName depend on the column type and dbValidation.
        /// </summary>
        private ComboBox gibCBmitOperationen(ListViewItem lvi, ComboBox cb)
        {
            cb.Items.Clear();
            if (lvi.Tag != null)
            {
                switch (((EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo)lvi.Tag).dbSpalteTyp)
                {
                    case "int":
                    case "int8":
                    case "int16":
                    case "int32":
                    case "int64":
                    // Numeric columns offer the "10"/"11" pair when validated as "bool01",
                    // otherwise only "21".
                    case "real":
                        {
                            if (((EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo)lvi.Tag).dbValidation == "bool01")
                            {
                                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName("10"), "10"));
                                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName("11"), "11"));
                            }
                            else
                            {
                                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName("21"), "21"));
                            }
                            break;
                        }
                    case "char":
                    case "text":
                    case "varchar":
                    // Text-like columns offer "30"/"31" for "bool", "42" for "date", otherwise
                    // "53".
                    case "image":
                        {
                            if (((EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo)lvi.Tag).dbValidation == "bool")
                            {
                                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName("30"), "30"));
                                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName("31"), "31"));
                            }
                            else if (((EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo)lvi.Tag).dbValidation == "date")
                            {
                                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName("42"), "42"));
                            }
                            else
                            {
                                cb.Items.Add(new BasicItem(lanvaFen.Global.getOperatorName("53"), "53"));
                            }
                            break;
                        }
                }
            }
            // A row without a Tag, or with a type not listed above, gets the single string entry
            // "nicht zugeordnet" instead of a BasicItem.
            if (cb.Items.Count == 0)
            {
                cb.Items.Add("nicht zugeordnet");
            }
            return cb;
        }

        /// <summary>
        /// Returns the first entry whose display name matches, or null when none does.
        /// </summary>
        private EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo getSpaltenInfo(string pSpaltenbezeichnung)
        {
            EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo oSpaltInfo = this.dbSpaltenInfo.Find(

            delegate(EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo e)

            {

                return e.dbSpaltenBezeichnung == pSpaltenbezeichnung;

            }

            );
            return oSpaltInfo;
        }

        /// <summary>
        /// Same lookup as getSpaltenInfo but returns the entry's database column name.
        /// </summary>
        private string getDBFieldFromList(string pSpaltenbezeichnung)
        {
            EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo oSpaltInfo = this.dbSpaltenInfo.Find(

            delegate(EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo e)

            {

                return e.dbSpaltenBezeichnung == pSpaltenbezeichnung;

            }

            );
            return oSpaltInfo.dbSpalteName;
        }

        /// <summary>
        /// Turns an operation label and a value into the right-hand side of an assignment; any
        /// other label yields an empty string.
        /// </summary>
        private string getOperator(string pOperation, string pWert)
        {
            switch (pOperation)
            {
                case "gleich":
                    // Commas become dots so a German decimal works in SQL: "12,50" gives "=
                    // 12.50".
                    return string.Format("= {0}", pWert.Replace(',', '.'));

                case "ist genau":
                    // Values carrying #KITEM# come from the Preis mapping and are subqueries, so
                    // they must not be quoted.
                    if (pWert.Contains("#KITEM#"))
                    {
                        return string.Format("= {0}", pWert);
                    }
                    else
                    {
                        // Single quotes are doubled for a SQL string literal: O'Neil gives "=
                        // 'O''Neil'".
                        return string.Format("= '{0}'", pWert.Replace("'", "''"));
                    }

                default:
                    break;
            }
            return "";
        }

        private void bt_Click(object sender, EventArgs e)
        {
            ListViewItem newItem;
            // All three buttons share this handler and are told apart by control name.
            if (((Button)sender).Name == "btOk")
            {
                EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo oSpalteninfo;

                foreach (ListViewItem lvi in this.lvUpdateSpalten.Items)
                {
                    // A row is skipped when no field was chosen, its value is empty, or its field
                    // is already in the dictionary.
                    if (lvi.Text != "nicht zugeordnet" && lvi.SubItems[2].Text.Length > 0
                        && !dSQLUpdateColumnsDic.ContainsKey(getDBFieldFromList(lvi.SubItems[0].Text)))
                    {
                        oSpalteninfo = getSpaltenInfo(lvi.SubItems[0].Text);
                        // For mapped columns the cell holds a map key; the matching map value, not
                        // the key, is what goes into the SQL.
                        if (oSpalteninfo.dbMappingValues != null)
                        {
                            foreach (KeyValuePair<string, string> pair in oSpalteninfo.dbMappingValues)
                            {
                                if (lvi.SubItems[2].Text == pair.Key)
                                {
                                    cSQLUpdateColumns += string.Format("{0} {1}{2}", getDBFieldFromList(lvi.SubItems[0].Text), getOperator(lvi.SubItems[1].Text, pair.Value), ", ");
                                    // A database field chosen in more than one row is taken only
                                    // from its first row.
                                    dSQLUpdateColumnsDic.Add(getDBFieldFromList(lvi.SubItems[0].Text), getOperator(lvi.SubItems[1].Text, pair.Value));
                                }
                            }
                        }
                        else
                        {
                            // Each assignment is followed by ", ", so two rows give "a = 1, b =
                            // 'x', " before trimming.
                            cSQLUpdateColumns += string.Format("{0} {1}{2}", getDBFieldFromList(lvi.SubItems[0].Text), getOperator(lvi.SubItems[1].Text, lvi.SubItems[2].Text), ", ");
                            //Dictionary-Add
                            dSQLUpdateColumnsDic.Add(getDBFieldFromList(lvi.SubItems[0].Text), getOperator(lvi.SubItems[1].Text, lvi.SubItems[2].Text));
                        }
                    }
                }
                // Cuts the trailing ", " from the example above, leaving "a = 1, b = 'x'"; with no
                // usable rows the string stays empty.
                if (this.cSQLUpdateColumns.Length > 0)
                    this.cSQLUpdateColumns = this.cSQLUpdateColumns.Substring(0, this.cSQLUpdateColumns.Length - 2);
                // The column list is restored before closing so the caller sees its original
                // entries.
                this.manipulateSpaltenInfoEnd();
                this.Close();
            }
            else if (((Button)sender).Name == "btAddSpalte")
            {
                // New rows start unassigned and pink; the first column must be chosen before a
                // value can be edited to any effect.
                newItem = new ListViewItem("nicht zugeordnet");
                newItem.Tag = "";
                newItem.UseItemStyleForSubItems = false;
                newItem.BackColor = Color.LightPink;
                newItem.SubItems.Add("nicht zugeordnet");
                newItem.SubItems.Add("");
                newItem.SubItems[1].BackColor = Color.LightPink;
                newItem.SubItems[2].BackColor = Color.LightPink;
                this.lvUpdateSpalten.Items.Add(newItem);
                // OK is enabled as soon as one row exists, even if that row is still unassigned.
                this.btOk.Enabled = true;
            } //if (((System.Windows.Forms.Button)sender).Name == "btAddSpalte")
            else if (((Button)sender).Name == "btDelSpalte")
            {
                if (this.lvUpdateSpalten.SelectedItems.Count > 0)
                {
                    ListViewItem item = this.lvUpdateSpalten.Items[this.lvUpdateSpalten.SelectedIndices[0]];
                    // Either text marks a shipping row, so deleting it also discards the shipping
                    // data collected for it.
                    if (item.SubItems[2].Text == "Versanddateninformation" || item.SubItems[2].Text == "Bitte doppelklicken !")
                        this.oVersandInfo = null;
                    this.lvUpdateSpalten.Items.RemoveAt(this.lvUpdateSpalten.SelectedIndices[0]);
                }
                else
                {
                    privaNix.cylatroMessageBox.Show("Bitte markieren Sie die Spalte, die Sie löschen möchten!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // With no rows left OK is disabled again.
                if (this.lvUpdateSpalten.Items.Count == 0)
                    this.btOk.Enabled = false;
            } //if (((System.Windows.Forms.Button)sender).Name == "btDelSpalte")
        }

        /// <summary>
        /// Column 0 always edits with the field drop-down; column 2 uses the control named by the
        /// chosen field's dbEingabeControl, and nothing happens while no field is chosen.
        /// </summary>
        private void lvUpdateSpalten_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            if (e.SubItem == 0)
            {
                this.lvUpdateSpalten.StartEditing(this.cbDatenbankfeld_lv, e.Item, e.SubItem, false);
            }
            else if (e.SubItem == 2)
            {
                EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo objSpaltenInfo = this.getSpaltenInfo(e.Item.SubItems[0].Text);
                if (objSpaltenInfo != null)
                {
                    switch (objSpaltenInfo.dbEingabeControl)
                    {
                        case EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.TextBox:
                            {
                                this.lvUpdateSpalten.StartEditing(this.tbWert_lv, e.Item, e.SubItem, false);
                                break;
                            }
                        case EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.ComboBox:
                            {
                                // The combo box is shared by all rows, so it is refilled with the
                                // current field's map keys on every click.
                                this.cbComboBoxWert.Items.Clear();
                                foreach (KeyValuePair<string, string> pair in objSpaltenInfo.dbMappingValues)
                                {
                                    this.cbComboBoxWert.Items.Add(pair.Key);
                                }
                                this.lvUpdateSpalten.StartEditing(this.cbComboBoxWert, e.Item, e.SubItem, false);
                                break;
                            }
                        case EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.TextBoxEditor:
                            {
                                this.lvUpdateSpalten.StartEditing(this.tbWertTextEditor, e.Item, e.SubItem, false);
                                // The list view's own KeyPress handler is detached from the
                                // multiline box, and the box is made taller for longer text.
                                this.tbWertTextEditor.KeyPress -= this.lvUpdateSpalten._editControl_KeyPress;
                                this.tbWertTextEditor.Height = 150;
                                break;
                            }
                        case EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.VersanddatenDialog:
                            {
                                // The dialog gets the current oVersandInfo, so reopening it starts
                                // from the previous entries.
                                EbayLaufendeAngeboteAendernMassenupdateVersanddaten dlgVersanddateninformation = new EbayLaufendeAngeboteAendernMassenupdateVersanddaten(this.showPayPalZahlungsmethode, this.oVersandInfo, this.iAnsicht);
                                using (dlgVersanddateninformation)
                                {
                                    // The row is taken from the selection rather than from e.Item;
                                    // the list allows only one selected row.
                                    ListViewItem lv = lvUpdateSpalten.SelectedItems[0];
                                    if (dlgVersanddateninformation.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                    {
                                        this.oVersandInfo = dlgVersanddateninformation.Versandinformationen;
                                        lv.SubItems[2].Text = "Versanddateninformation";
                                    }
                                    else
                                    {
                                        // A cancelled dialog leaves a placeholder and drops
                                        // earlier shipping data, so the row adds nothing but is
                                        // still recognised on delete.
                                        lv.SubItems[2].Text = "Bitte doppelklicken !";
                                        oVersandInfo = null;
                                    }
                                }
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Called after an inline editor closes; choosing a field sets the hidden operation and
        /// revalidates any value already entered.
        /// </summary>
        private void lvUpdateSpalten_SubItemEndEditing(object sender, privaNix.SubItemEndEditingEventArgs e)
        {
            if (e.SubItem == 0)
            {
                if (e.DisplayText != "nicht zugeordnet")
                {
                    // The chosen column is also kept in oSpaltInfo; the value-column branch below
                    // reloads it for the row being edited.
                    this.oSpaltInfo = this.getSpaltenInfo(e.DisplayText);
                    // The Tag is what gibCBmitOperationen reads to pick the operations.
                    e.Item.Tag = this.oSpaltInfo;
                    // The shared field drop-down is reset so the next edit starts from its first
                    // entry.
                    this.cbDatenbankfeld_lv.SelectedIndex = 0;
                    if (this.oSpaltInfo.dbEingabeControl == EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.ComboBox)
                    {
                        // The operation column has zero width in the designer, so the user never
                        // picks an operation; it is set here to a label that getOperator
                        // understands.
                        switch (this.oSpaltInfo.dbSpalteTyp)
                        {
                            case "int":
                            case "int8":
                            case "int16":
                            case "int32":
                            case "int64":
                            case "real":
                                {
                                    e.Item.SubItems[1].Text = "gleich";
                                    break;
                                }
                            case "char":
                            case "text":
                            case "varchar":
                            case "image":
                                {
                                    e.Item.SubItems[1].Text = "ist genau";
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // For other input controls the first offered operation is used, with its
                        // display name in the cell and its code in the subitem Tag.
                        this.cbOperation_lv = this.gibCBmitOperationen(e.Item, this.cbOperation_lv);
                        talteNor.BasicItem item = (talteNor.BasicItem)this.cbOperation_lv.Items[0];
                        e.Item.SubItems[1].Text = item.name;
                        e.Item.SubItems[1].Tag = item.wert;
                    }
                    // After a field change, an existing value is checked against the new field's
                    // type, length and validation.
                    if (e.Item.SubItems[2].Text.Length > 0)
                    {
                        string sOldValue = e.Item.SubItems[2].Text;
                        e.Item.SubItems[2].Text = EingabenCheck.checkeEingabe(e.Item.SubItems[2].Text, this.oSpaltInfo.dbSpalteTyp, this.oSpaltInfo.dbSpalteLaenge, this.oSpaltInfo.dbValidation, false).ToString();
                        if (this.oSpaltInfo.dbValidation == "date")
                        {
                            // If the check changed a date value, today's date replaces it in
                            // dd.MM.yyyy form.
                            if (sOldValue != e.Item.SubItems[2].Text)
                                e.Item.SubItems[2].Text = DateTime.Now.ToString("dd.MM.yyyy");
                        }
                    }
                }
                else
                {
                    // Clearing the Tag makes gibCBmitOperationen fall back to the "nicht
                    // zugeordnet" entry.
                    e.Item.Tag = null;
                }
            } //if (e.SubItem == 0)
            else if (e.SubItem == 2)
            {
                if (e.Item.Text != "nicht zugeordnet")
                {
                    // The field is looked up again from the row's first column, as oSpaltInfo may
                    // belong to another row.
                    this.oSpaltInfo = this.getSpaltenInfo(e.Item.Text);
                    // Only free-text values are checked here; combo box and dialog values come
                    // from fixed choices.
                    if (this.oSpaltInfo.dbEingabeControl == EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo.InputControls.TextBox)
                    {
                        string sOldValue = e.Item.SubItems[2].Text;
                        e.Item.SubItems[2].Text = EingabenCheck.checkeEingabe(e.Item.SubItems[2].Text, this.oSpaltInfo.dbSpalteTyp, this.oSpaltInfo.dbSpalteLaenge, this.oSpaltInfo.dbValidation, false).ToString();
                        if (this.oSpaltInfo.dbValidation == "date")
                        {
                            if (sOldValue != e.Item.SubItems[2].Text)
                                e.Item.SubItems[2].Text = DateTime.Now.ToString("dd.MM.yyyy");
                        }
                        // The editor's display text is checked too, with the last argument true
                        // instead of false.
                        e.DisplayText = EingabenCheck.checkeEingabe(e.DisplayText, this.oSpaltInfo.dbSpalteTyp, this.oSpaltInfo.dbSpalteLaenge, this.oSpaltInfo.dbValidation, true).ToString();
                    }
                }
            } //if (e.SubItem == 2)
        }

        /// <summary>
        /// Only the string is reset; like OK, cancel reverts the column list before closing.
        /// </summary>
        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            this.cSQLUpdateColumns = string.Empty;
            this.manipulateSpaltenInfoEnd();
            this.Close();
        }
    }
}
