/*
 * Event handlers for the form that edits a Versandkonfiguration. They enable, lock and reset
 * controls to match the chosen Konfigurationsart and print template, keep the paired von/bis
 * ranges for Warenwert and Gewicht in order, and add a page to tcEinschränkungen for each ticked
 * restriction checkbox. On OK, SaveChanges and Versandkonfiguration.Save run first;
 * SaveEigeneFelder then rewrites the eigene-Felder and Artikelzustand rows with SQL keyed by
 * kVersandKonfiguration. The field eigeneFelderNichtGespeichert tells the OK handler that the
 * eigene-Felder insert failed, so the dialog stays open. The Lieferländer buttons and the country
 * list's check event record in nLandTyp how the countries were chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using static prireTec.classes.solsaTec.cylatroVersandkonfigurationBase;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.HTMLEdit;
using prireTec.Attributes;
using CYLATRO.Data.Contracts;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration
{
    public partial class VersandkonfigurationBearbeiten : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Set to true by SaveEigeneFelder when the eigene-Felder insert throws, and cleared at the
        /// start of each call; pnlFooter_ClickedOK reads it right after that call and does not
        /// close the dialog while it is true.
        /// </summary>
        private bool eigeneFelderNichtGespeichert;

        /// <summary>
        /// Resets the type-dependent controls to a common baseline, then applies the rules of the
        /// selected type. Every branch starts from that baseline, so switching types never carries
        /// over a value or lock from the type chosen before.
        /// </summary>
        private void cmbKonfigurationsart_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.nudAnzahlDukumente.Enabled = this.cbAnzahlDokumenteProPaket.Enabled = this.cmbFormular.Enabled = this.tbFreitext.Enabled = this.cbWarenlager.Enabled = true;
            this.cmbFormular.Enabled = this.cmbWarenlager.Enabled = this.nudWarenWertBis.Enabled = this.nudWarenWertVon.Enabled = this.nudMaxGewicht.Enabled = this.nudMinGewicht.Enabled = false;
            this.cbAnzahlDokumenteProPaket.Checked = this.cbWarenlager.Checked = this.cbWarenwertEinschraenken.Checked = false;
            this.cmbFormular.SelectedIndex = this.cmbWarenlager.SelectedIndex = -1;
            this.nudAnzahlDukumente.Value = 1;
            // Setting these values to 0 can raise the ValueChanged handlers below; with both ends
            // at 0 those handlers untick cbWarenwertEinschraenken and cbGewicht.
            this.nudWarenWertBis.Value = this.nudWarenWertVon.Value = this.nudMaxGewicht.Value = this.nudMinGewicht.Value = 0;
            this.tbFreitext.Text = String.Empty;
            this.tbFreitext.BackColor = BackColor;
            this.tbFreitext.Enabled = false;
            btHtml.Enabled = false;
            cmbVorgang.Enabled = true;
            cmbVorgang.SelectedIndex = 0;
            this.cmbVorgang.Visible = true;
            this.lVorgang.Visible = true;
            this.lblTeillieferung.Visible = true;
            this.cmbTeillieferung.Visible = true;
            this.cmbDiffRechnungLiefAdress.Visible = true;
            this.lblDiffRechnungLiefAdress.Visible = true;
            this.cbAnzahlDokumenteProPaket.Visible = true;
            // The print-template list is filled for every type; the Email branch then calls
            // FillEmailvorlagenComboBox after this.
            this.FillDruckvorlagenComboBox();
            if (this.cmbKonfigurationsart.SelectedItem == null) return;
            cylatroComboBoxFilterItem oVersandkonfigurationsarten = (cylatroComboBoxFilterItem)this.cmbKonfigurationsart.SelectedItem;
            // With nothing selected, or a value that is not a VersandkonfigurationsArten, the
            // controls keep the baseline set above.
            if (oVersandkonfigurationsarten.ValueObject == null || !(oVersandkonfigurationsarten.ValueObject is VersandkonfigurationsArten)) return;
            switch ((VersandkonfigurationsArten)oVersandkonfigurationsarten.ValueObject)
            {
                case VersandkonfigurationsArten.Lieferschein:
                    this.cmbFormular.Enabled = true;
                    // A Versandetikett template forces one document per package: the checkbox is
                    // ticked and locked. Any other template, or none, leaves it as the user set
                    // it.
                    if (this.cmbFormular.SelectedItem == null || ((IVorlagenset)this.cmbFormular.SelectedItem).Vorlagensettyp != Vorlagensettyp.Versandetikett) break;
                    this.cbAnzahlDokumenteProPaket.Checked = true;
                    this.cbAnzahlDokumenteProPaket.Enabled = false;
                    break;
                case VersandkonfigurationsArten.Warenwert:
                    this.cbAnzahlDokumenteProPaket.Checked = true;
                    this.cbAnzahlDokumenteProPaket.Enabled = false;
                    // Warenwert fixes cmbVorgang to its first entry and locks it, and also forces
                    // and locks the per-package checkbox.
                    this.cmbVorgang.SelectedIndex = 0;
                    this.cmbVorgang.Enabled = false;
                    break;
                case VersandkonfigurationsArten.Export:
                case VersandkonfigurationsArten.Freitext:
                    // Export and Freitext share this branch: the document count is locked, the
                    // free-text box and HTML button are enabled, and the Vorgang, Teillieferung
                    // and differing-address controls with their labels are hidden.
                    this.cbAnzahlDokumenteProPaket.Enabled = this.nudAnzahlDukumente.Enabled = false;
                    this.tbFreitext.Enabled = true;
                    this.btHtml.Enabled = true;
                    this.tbFreitext.BackColor = Color.White;
                    this.cmbVorgang.Visible = false;
                    this.lVorgang.Visible = false;
                    this.lblTeillieferung.Visible = false;
                    this.cmbTeillieferung.Visible = false;
                    this.cmbDiffRechnungLiefAdress.Visible = false;
                    this.lblDiffRechnungLiefAdress.Visible = false;
                    break;
                case VersandkonfigurationsArten.Email:
                    this.cmbFormular.Enabled = true;
                    // Email fixes cmbVorgang to index 2 and locks it;
                    // cmbFormular_SelectedIndexChanged applies the same value again whenever the
                    // template changes.
                    this.cmbVorgang.SelectedIndex = 2;
                    this.cmbVorgang.Enabled = false;
                    this.FillEmailvorlagenComboBox();
                    break;
            }
        }
        /// <summary>
        /// Unticking clears the warehouse selection before the combo box is disabled, so no hidden
        /// warehouse stays selected.
        /// </summary>
        private void cbWarenlager_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbWarenlager.Checked)
            {
                this.cmbWarenlager.SelectedIndex = -1;
            }
            this.cmbWarenlager.Enabled = this.cbWarenlager.Checked;
        }
        /// <summary>
        /// Keeps Bis at or above Von. Bis is raised first, then its Minimum follows Von, so Bis can
        /// never be set below Von. For example, with Von 20 and Bis 10, moving Von to 50 sets Bis
        /// to 50 and its Minimum to 50; lowering Von back to 30 only lowers the Minimum, and Bis
        /// stays 50.
        /// </summary>
        private void nudWarenWertVon_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudWarenWertBis.Value < this.nudWarenWertVon.Value)
            {
                this.nudWarenWertBis.Value = this.nudWarenWertVon.Value;
            }
            this.nudWarenWertBis.Minimum = this.nudWarenWertVon.Value;
        }
        private void cbWarenwertEinschraenken_CheckedChanged(object sender, EventArgs e)
        {
            // Von is zeroed before Bis. Its ValueChanged handler then lowers Bis.Minimum to 0,
            // which lets Bis be set to 0; NumericUpDown rejects a value below its Minimum.
            if (!this.cbWarenwertEinschraenken.Checked)
            {
                this.nudWarenWertVon.Value = 0;
                this.nudWarenWertBis.Value = 0;
            }
            this.nudWarenWertVon.Enabled = this.nudWarenWertBis.Enabled = this.cbWarenwertEinschraenken.Checked;
        }
        /// <summary>
        /// Both ends at 0 means there is no range, so the checkbox is unticked; its CheckedChanged
        /// handler then disables both fields.
        /// </summary>
        private void nudWarenWertBis_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudWarenWertBis.Value == 0 && this.nudWarenWertVon.Value == 0)
            {
                this.cbWarenwertEinschraenken.Checked = false;
            }
        }
        /// <summary>
        /// Nothing is written unless SaveChanges returns true. SaveEigeneFelder writes child rows
        /// keyed by kVersandKonfiguration, so it runs after the configuration itself has been
        /// saved.
        /// </summary>
        private void pnlFooter_ClickedOK(object sender, EventArgs e)
        {
            if (this.SaveChanges())
            {
                this.Versandkonfiguration.Save();
                SaveEigeneFelder();
                // A failed eigene-Felder insert leaves the dialog open with no DialogResult, so
                // the user can read the message and press OK again.
                if (eigeneFelderNichtGespeichert) return;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }
        /// <summary>
        /// Replaces this configuration's eigene-Felder and Artikelzustand rows. Both tables are
        /// cleared first, for every save, so unticking cbEigeneFelder or cbArtikelzustand removes
        /// any rows stored earlier. Only ticked entries are inserted again.
        /// </summary>
        private void SaveEigeneFelder()
        {
            eigeneFelderNichtGespeichert = false;
            DB.executeCommandSQL($"DELETE FROM dbo.tVersandKonfigurationEigeneFelder WHERE kVersandKonfiguration = {Versandkonfiguration.kVersandKonfiguration}");
            DB.executeCommandSQL($"DELETE FROM dbo.tVersandKonfigurationArtikelZustand WHERE kVersandKonfiguration = {Versandkonfiguration.kVersandKonfiguration}");

            if (this.cbEigeneFelder.Checked)
            {
                List<string> insertRows = new List<string>() { };
                // Only ticked fields are considered, and a field whose value
                // CheckEigeneFelderValue turns into "NULL" is skipped, so fields without a usable
                // value get no row.
                foreach (var feld in this.lvEigeneFelder.DataObjectList.Where(feld => feld.Checked).ToList())
                {
                    var value = CheckEigeneFelderValue(feld);
                    if (value != "NULL")
                    {
                        // Each row is a SELECT of key, kAttribut and four value columns in the
                        // order cWert, nWertInt, fWertDecimal, dWertDateTime, and exactly one of
                        // the four is filled. For key 7, attribute 12, nDatenTyp 0 and value 42
                        // the segment is "SELECT 7, 12 , NULL, 42, NULL, NULL".
                        var selectSegment =
                            $"SELECT {Versandkonfiguration.kVersandKonfiguration}, {feld.GetInt32OrDefault("kAttribut", 0)} ";
                        // nDatenTyp chooses the column: 0 goes to nWertInt, 1 to fWertDecimal, 3
                        // to dWertDateTime, and every other type, including a missing one (default
                        // 2), to cWert.
                        switch (feld.GetInt32OrDefault("nDatenTyp", 2))
                        {
                            case 0:
                                insertRows.Add(selectSegment + ", NULL, " + value + ", NULL, NULL");
                                break;
                            case 1:
                                insertRows.Add(selectSegment + ", NULL, NULL, " + value + ", NULL");
                                break;
                            case 3:
                                // Style 104 reads dd.mm.yyyy, which is the fixed format that
                                // CheckEigeneFelderValue produces for type 3.
                                insertRows.Add(selectSegment + ", NULL, NULL, NULL, CONVERT(datetime, '" + value +
                                               "', 104) ");
                                break;
                            default:
                                // Text goes into a quoted literal, so each single quote is
                                // doubled: O'Neil becomes 'O''Neil'.
                                insertRows.Add(selectSegment + ", '" + value.Replace("'", "''") + "', NULL, NULL, NULL");
                                break;
                        }
                    }
                }
                if (insertRows.Count > 0)
                {


                    // The segments are joined with UNION into one multi-row INSERT. UNION removes
                    // duplicates, so two ticked entries that give identical rows produce only one
                    // stored row.
                    var sqlStatement = @"INSERT INTO [dbo].[tVersandKonfigurationEigeneFelder]
                                        ([kVersandKonfiguration]
                                        ,[kAttribut]
                                        ,[cWert]
                                        ,[nWertInt]
                                        ,[fWertDecimal]
                                        ,[dWertDateTime])" + String.Join(" UNION ", insertRows);
                    // An error here is shown to the user and keeps the dialog open, so the
                    // filters can be saved again.
                    try
                    {
                        DB.executeCommandSQL(sqlStatement);
                    }
                    catch (Exception ex)
                    {
                        eigeneFelderNichtGespeichert = true;
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(ex.Message, false);
                    }

                }



            }
            // artikelzustand
            if (cbArtikelzustand.Checked)
            {
                // Each ticked condition is prepended through string.Format. With key 7 and
                // conditions 3 and 5 the text grows from " SELECT 7,3 " to "  SELECT 7,3  UNION "
                // and then to "  SELECT 7,3  UNION  SELECT 7,5 ".
                string sqlStatement = string.Empty;
                foreach (cylatroObject obj in lvArtikelZustand.DataObjectList)
                {
                    if (obj.Checked)
                    {
                        if (sqlStatement.Length > 0)
                        {
                            sqlStatement = string.Format(" {0} UNION ", sqlStatement);
                        }
                        sqlStatement = string.Format(" {2} SELECT {0},{1} ", Versandkonfiguration.kVersandKonfiguration, obj.GetInt32OrDefault("kZustand", 0), sqlStatement);
                    }
                }
                // If no condition is ticked the text stays empty, so no INSERT is sent and the
                // table holds no rows for this configuration.
                if (!string.IsNullOrEmpty(sqlStatement))
                {
                    sqlStatement = string.Format("INSERT INTO dbo.tVersandKonfigurationArtikelZustand (kVersandKonfiguration,kZustand) {0} ", sqlStatement);
                    DB.executeCommandSQL(sqlStatement);
                }
            }
        }

        /// <summary>
        /// Turns a field's cWert into the SQL text that SaveEigeneFelder inserts, or returns the
        /// string "NULL" when the value is missing or cannot be parsed for its type. Boolean-style
        /// fields (kFeldTyp 4) are checked first; the nDatenTyp parsing runs only if that check
        /// produced nothing.
        /// </summary>
        private static string CheckEigeneFelderValue(cylatroObject oEigenesFeld)
        {
            var value = "NULL";
            // A missing cWert and the literal text NULL give the same result; the value is trimmed
            // before any comparison.
            var sWert = oEigenesFeld.GetStringOrDefault("cWert", "NULL").Trim();
            if (sWert == "NULL")
            {
                return value;
            }
            if (oEigenesFeld.GetInt32OrDefault("kFeldTyp", 0) == 4)
            {
                // Accepts 0, 1 and the localized Ja/Nein words, ignoring case. "0" and Nein become
                // "0", everything else in the list becomes "1"; any other input is left for the
                // nDatenTyp parsing below.
                if (new List<string>()
                    {
                        "0",
                        "1",
                        Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Ja.ToLower(),
                        Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein.ToLower()
                    }.Contains(sWert.Trim().ToLower()))
                {
                    value = (sWert == "0" || string.Equals(sWert, Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein, StringComparison.CurrentCultureIgnoreCase)) ? "0" : "1";
                }
            }
            if (value == "NULL")
            {
                switch (oEigenesFeld.GetInt32OrDefault("nDatenTyp", 2))
                {
                    case 0: //ganze zahl
                        int number;
                        // Integers longer than ten characters are not parsed and become "NULL". An
                        // accepted value is written without separators: "-5" stays "-5".
                        if (sWert.Length <= 10 && int.TryParse(sWert, out number))
                        {
                            value = number.ToString("F0", CultureInfo.InvariantCulture);
                        }
                        break;
                    case 1: //decimal
                        decimal dnumber;
                        // Parsing uses the current culture, and the output uses the invariant
                        // culture so SQL gets a dot separator. Under a culture with a comma as
                        // decimal separator, "1,5" becomes "1.5".
                        if (decimal.TryParse(sWert, out dnumber))
                        {
                            value = dnumber.ToString(CultureInfo.InvariantCulture);
                        }
                        break;
                    // 3 datetime
                    case 3:
                        DateTime dateTime;
                        // Any date the current culture can parse is written back in dd.MM.yyyy
                        // form; a time of day, if given, is dropped.
                        if (DateTime.TryParse(sWert, out dateTime))
                        {
                            // The date is written as dd.MM.yyyy to agree with the style 104
                            // conversion used when inserting.
                            value = dateTime.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
                        }
                        break;
                    default:
                        // Text types return the trimmed value unchanged; quotes are escaped later,
                        // in SaveEigeneFelder.
                        value = sWert;
                        break;
                }
            }
            return value;
        }

        private void pnlFooter_ClickedCancel(object sender, EventArgs e)
        {
            // Closes without calling SaveChanges or writing any rows.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Called by every restriction checkbox handler after it adds or removes its tab page, so
        /// tcEinschränkungen is shown only while it holds at least one page.
        /// </summary>
        private void SetVisiblilityOfTapControlltEinschränkungen()
        {
            // Einschränkungen-Tab nur anzeigen, wenn eine der Checkboxen angeheckt wurde.
            if (tcEinschränkungen.TabPages.Count > 0 && !tcEinschränkungen.Visible)
            {
                tcEinschränkungen.Visible = true;
            }
            else if (tcEinschränkungen.TabPages.Count == 0 && tcEinschränkungen.Visible)
            {
                tcEinschränkungen.Visible = false;
            }
        }

        private void tbFreitext_TextChanged(object sender, EventArgs e)
        {
            this.tbFreitext.BackColor = this.tbFreitext.Text.Length > 3000 ? Color.Red : Color.White;
        }

        private void cmbFormular_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbAnzahlDokumenteProPaket.Visible = true;
            cbAnzahlDokumenteProPaket.Enabled = true;
            if ((cmbFormular.SelectedItem != null))
            {
                cmbVorgang.Enabled = true;
                // A Versandetikett template forces the per-package checkbox and fixes Vorgang to
                // its first entry, the same as the Warenwert type.
                if ((cmbFormular.SelectedValueObject as IVorlagenset).Vorlagensettyp == Vorlagensettyp.Versandetikett)
                {
                    cbAnzahlDokumenteProPaket.Checked = true;
                    cbAnzahlDokumenteProPaket.Enabled = false;
                    cmbVorgang.SelectedIndex = 0;
                    cmbVorgang.Enabled = false;
                }
            }
            var oVersandkonfigurationsart = (VersandkonfigurationsArten)((cylatroComboBoxFilterItem)this.cmbKonfigurationsart.SelectedItem).ValueObject;
            switch (oVersandkonfigurationsart)
            {
                case VersandkonfigurationsArten.Warenwert:
                    cmbVorgang.SelectedIndex = 0;
                    cmbVorgang.Enabled = false;
                    break;
                case VersandkonfigurationsArten.Email:
                    cmbVorgang.SelectedIndex = 2;
                    cmbVorgang.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Each restriction checkbox follows the same pattern. Unticking clears every list entry
        /// and removes the tab page. Ticking adds the page if missing, selects it, and ticks every
        /// entry, so a new restriction starts with everything allowed. Warengruppen also sets
        /// rbWarengruppe_Besteht and clears its "ohne" checkbox on untick.
        /// </summary>
        private void cbWarengruppen_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbWarengruppen.Checked)
            {
                this.lvWarengruppen.UncheckAll();
                cbWarengruppen_OhneWarengruppe.Checked = false;
                this.tcEinschränkungen.TabPages.Remove(tpWarengruppen);
            }
            else
            {
                // The Contains check keeps the page from being added twice when the checkbox is
                // ticked again.
                if (!this.tcEinschränkungen.TabPages.Contains(tpWarengruppen))
                {
                    this.tcEinschränkungen.TabPages.Add(tpWarengruppen);
                    this.tcEinschränkungen.SelectedTab = tpWarengruppen;
                }
                this.lvWarengruppen.CheckAll();
                rbWarengruppe_Besteht.Checked = true;
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        private void cbPlattformen_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbPlattformen.Checked)
            {
                this.lvPlattformen.UncheckAll();
                this.tcEinschränkungen.TabPages.Remove(tpPlattformen);
            }
            else
            {
                this.lvPlattformen.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpPlattformen))
                {
                    this.tcEinschränkungen.TabPages.Add(tpPlattformen);
                    this.tcEinschränkungen.SelectedTab = tpPlattformen;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        private void cbVersandarten_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbVersandarten.Checked)
            {
                this.lvVersandarten.UncheckAll();
                // The separate "ohne Versandart" option is cleared along with the list, so nothing
                // of the restriction stays active once it is unticked.
                cbVersandarten_OhneVersandart.Checked = false;
                this.tcEinschränkungen.TabPages.Remove(tpVersandarten);
            }
            else
            {
                this.lvVersandarten.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpVersandarten))
                {
                    this.tcEinschränkungen.TabPages.Add(tpVersandarten);
                    this.tcEinschränkungen.SelectedTab = tpVersandarten;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        private void cbLieferländer_CheckedChanged(object sender, EventArgs e)
        {
            // Resetting nLandTyp on every toggle drops any earlier EU or NichtEU choice; the
            // buttons below set it again.
            this.nLandTyp = LandArten.Keine;
            if (!this.cbLieferländer.Checked)
            {
                this.lvLaender.UncheckAll();
                this.tcEinschränkungen.TabPages.Remove(tpLieferländer);
            }
            else
            {
                this.lvLaender.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpLieferländer))
                {
                    this.tcEinschränkungen.TabPages.Add(tpLieferländer);
                    this.tcEinschränkungen.SelectedTab = tpLieferländer;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        private void cbFirmen_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbFirmen.Checked)
            {
                this.lvFirmen.UncheckAll();
                this.tcEinschränkungen.TabPages.Remove(tpFirmen);
            }
            else
            {
                this.lvFirmen.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpFirmen))
                {
                    this.tcEinschränkungen.TabPages.Add(tpFirmen);
                    this.tcEinschränkungen.SelectedTab = tpFirmen;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        private void cbZahlungsarten_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbZahlungsarten.Checked)
            {
                this.lvZahlungsart.UncheckAll();
                cbZahlungsart_OhneZahlungsart.Checked = false;
                this.tcEinschränkungen.TabPages.Remove(tpZahlungsarten);
            }
            else
            {
                this.lvZahlungsart.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpZahlungsarten))
                {
                    this.tcEinschränkungen.TabPages.Add(tpZahlungsarten);
                    this.tcEinschränkungen.SelectedTab = tpZahlungsarten;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        private void cbVersandklassen_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbVersandklassen.Checked)
            {
                this.lvVersandklassen.UncheckAll();
                this.tcEinschränkungen.TabPages.Remove(tpVersandklassen);
            }
            else
            {
                this.lvVersandklassen.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpVersandklassen))
                {
                    this.tcEinschränkungen.TabPages.Add(tpVersandklassen);
                    this.tcEinschränkungen.SelectedTab = tpVersandklassen;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        private void cbBenutzer_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbBenutzer.Checked)
            {
                this.lvBenutzer.UncheckAll();
                this.tcEinschränkungen.TabPages.Remove(tpBenutzer);
            }
            else
            {
                this.lvBenutzer.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpBenutzer))
                {
                    this.tcEinschränkungen.TabPages.Add(tpBenutzer);
                    this.tcEinschränkungen.SelectedTab = tpBenutzer;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        /// <summary>
        /// The width, height and length checkboxes only enable or disable their von/bis fields;
        /// unlike Gewicht and Warenwert, the values stay as entered when unticked.
        /// </summary>
        private void cbArtikelBreite_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbArtikelBreite.Checked)
            {
                nudBisArtikelBreite.Enabled = true;
                nudVonArtikelBreite.Enabled = true;
            }
            else
            {
                nudBisArtikelBreite.Enabled = false;
                nudVonArtikelBreite.Enabled = false;
            }
        }
        private void cbArtikelHoehe_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbArtikelHoehe.Checked)
            {
                nudBisArtikelHoehe.Enabled = true;
                nudVonArtikelHoehe.Enabled = true;
            }
            else
            {
                nudBisArtikelHoehe.Enabled = false;
                nudVonArtikelHoehe.Enabled = false;
            }
        }
        private void cbArtikelLaenge_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbArtikelLaenge.Checked)
            {
                nudBisArtikelLaenge.Enabled = true;
                nudVonArtikelLaenge.Enabled = true;
            }
            else
            {
                nudBisArtikelLaenge.Enabled = false;
                nudVonArtikelLaenge.Enabled = false;
            }
        }
        private void cbKundengruppen_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbKundengruppen.Checked)
            {
                this.lvKundengruppen.UncheckAll();
                this.tcEinschränkungen.TabPages.Remove(tpKundengruppen);
            }
            else
            {
                this.lvKundengruppen.CheckAll();
                if (!this.tcEinschränkungen.TabPages.Contains(tpKundengruppen))
                {
                    this.tcEinschränkungen.TabPages.Add(tpKundengruppen);
                    this.tcEinschränkungen.SelectedTab = tpKundengruppen;
                }
            }
            SetVisiblilityOfTapControlltEinschränkungen();
        }
        /// <summary>
        /// Each Leeren button unticks every entry of its list but leaves the tab page and its
        /// checkbox in place. Where a list has an "ohne" checkbox, that is cleared too.
        /// </summary>
        private void btWarengruppen_Leeren_Click(object sender, EventArgs e)
        {
            this.lvWarengruppen.UncheckAll();
            cbWarengruppen_OhneWarengruppe.Checked = false;
        }
        private void btPlattformen_Leeren_Click(object sender, EventArgs e)
        {
            this.lvPlattformen.UncheckAll();
        }
        private void btLieferländer_Leeren_Click(object sender, EventArgs e)
        {
            this.lvLaender.UncheckAll();
            // A cleared country list no longer matches the EU or NichtEU preset, so nLandTyp goes
            // back to Keine.
            this.nLandTyp = LandArten.Keine;
        }
        private void btLieferländer_EU_Click(object sender, EventArgs e)
        {
            // Replaces the selection rather than adding to it: everything is unticked, then only
            // countries with nEU equal to 1 are ticked. A country without nEU reads as -1 and
            // matches neither this button nor the NichtEU one.
            this.lvLaender.UncheckAll();

            foreach (cylatroObject oLand in this.lvLaender.DataObjectList)
            {
                if (oLand.GetInt32OrDefault("nEU", -1) == 1)
                {
                    oLand.Checked = true;
                }
            }
            // Checked is set on the data objects directly, so the list is redrawn and its
            // overlaying controls are repositioned to show the new state.
            this.lvLaender.Refresh();
            this.lvLaender.RepositionOverlayingControls();
            // Assigned last so that, whatever the list's check handler set while entries changed,
            // EU is the value left after the button.
            this.nLandTyp = LandArten.EU;
        }
        private void btLieferländer_Fremd_Click(object sender, EventArgs e)
        {
            this.lvLaender.UncheckAll();
            foreach (cylatroObject oLand in this.lvLaender.DataObjectList)
            {
                // Same as the EU button, but ticks the countries whose nEU is 0.
                if (oLand.GetInt32OrDefault("nEU", -1) == 0)
                {
                    oLand.Checked = true;
                }
            }
            this.lvLaender.Refresh();
            this.lvLaender.RepositionOverlayingControls();
            this.nLandTyp = LandArten.NichtEU;
        }
        private void btFirmen_Leeren_Click(object sender, EventArgs e)
        {
            this.lvFirmen.UncheckAll();
        }
        private void btZahlungsart_Leeren_Click(object sender, EventArgs e)
        {
            this.lvZahlungsart.UncheckAll();
            cbZahlungsart_OhneZahlungsart.Checked = false;
        }
        private void btVersandklassen_Leeren_Click(object sender, EventArgs e)
        {
            this.lvVersandklassen.UncheckAll();
        }
        private void btKundengruppen_Leeren_Click(object sender, EventArgs e)
        {
            this.lvKundengruppen.UncheckAll();
        }
        private void btVersandarten_Leeren_Click(object sender, EventArgs e)
        {
            this.lvVersandarten.UncheckAll();
            cbVersandarten_OhneVersandart.Checked = false;
        }
        private void btBenutzerLeeren_Click(object sender, EventArgs e)
        {
            this.lvBenutzer.UncheckAll();
        }

        /// <summary>
        /// Max.Minimum is lowered before Max is zeroed, because it follows Min and a value below
        /// the Minimum is rejected. Zeroing Min afterwards raises nudMinGewicht_ValueChanged, which
        /// sets Max.Minimum to 0 again.
        /// </summary>
        private void cbGewicht_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbGewicht.Checked)
            {
                this.nudMaxGewicht.Minimum = 0;
                this.nudMaxGewicht.Value = 0;
                this.nudMinGewicht.Value = 0;
            }
            this.nudMinGewicht.Enabled = this.nudMaxGewicht.Enabled = this.cbGewicht.Checked;
        }

        /// <summary>
        /// Same rule as for Warenwert: with Min 2.5 and Max 1, Max becomes 2.5 and can no longer be
        /// set below 2.5.
        /// </summary>
        private void nudMinGewicht_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudMaxGewicht.Value < this.nudMinGewicht.Value)
            {
                this.nudMaxGewicht.Value = this.nudMinGewicht.Value;
            }
            this.nudMaxGewicht.Minimum = this.nudMinGewicht.Value;
        }

        private void nudMaxGewicht_ValueChanged(object sender, EventArgs e)
        {
            // Both weights at 0 mean no limit, so cbGewicht is unticked and its handler disables
            // both fields.
            if (this.nudMaxGewicht.Value == 0 && this.nudMinGewicht.Value == 0)
            {
                this.cbGewicht.Checked = false;
            }
        }


        private void btHtml_Click(object sender, EventArgs e)
        {
            // The editor opens with the current text, and its body HTML replaces the box content;
            // the TextChanged handler then recolours the box for the 3000-character limit.
            this.tbFreitext.Text = HtmlEditorSelector.ShowHtmlEditor(this.tbFreitext.Text, HtmlEditReturnType.BodyHtml);
        }

        private void lvLaender_cylatroCheckedChangedEvent(cylatroItemCheckedEventArgs e)
        {
            // Any manual tick or untick in the country list makes the selection an individual one,
            // replacing an EU or NichtEU preset set by the buttons.
            this.nLandTyp = LandArten.Einzelauswahl;
        }
    }
}
