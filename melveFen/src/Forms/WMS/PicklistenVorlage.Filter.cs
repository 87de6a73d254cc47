/*
 * Event handlers and helpers for a picklist template form's filter settings. Checking a filter
 * checkbox adds its tab page to tabControlFilter and selects it; unchecking removes the tab and
 * resets that tab's grid. "None" buttons clear grids, range checkboxes enable their input
 * controls, and paired Von/Bis numeric fields keep Von ≤ Bis. Handlers that rebuild a grid's data
 * first capture the checked rows and then restore them by key. The save and create buttons both
 * call SaveVorlage: saving closes with OK, while creating also calls Reservieren and turns its
 * return code into a message, kPickliste and a DialogResult. GetItemValue is a static helper that
 * normalises a custom field's filter text by field type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroForm;
using melveFen.ControllerClasses.Einstellungen.Warenlager;
using melveFen.Enums;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WMS
{
    public partial class PicklistenVorlage : cylatroForm
    {
        /// <summary>
        /// Returns the StringTable 77658 value whenever the filter text is absent, blank after
        /// trimming, or cannot be parsed for its type, so callers can compare against that value to
        /// detect "no usable filter".
        /// </summary>
        private static string GetItemValue(cylatroObject item)
        {
            var result = StringTable.Get(77658);
            // The default for a missing field is the same value as the initial result, so a
            // missing field and an explicit one both take the early return below.
            var filter = item.GetStringOrDefault(StringTable.Get(527580), StringTable.Get(77658))
                .Trim();
            if (filter == StringTable.Get(77658))
            {
                return result;
            }

            // The checkbox type is read from the field at key 530622, while the switch below reads
            // the type from key 277238, defaulting to Open.
            if (item.GetInt32OrDefault(StringTable.Get(530622), 0) == (int)ArtikelEigenschaftenFeldtyp.Checkbox)
            {
                // Accepted checkbox inputs are two StringTable values plus the localized yes and
                // no resources, lowercased to match the lowercased filter.
                var validBoolValues = new List<string>
                {
                    StringTable.Get(36218),
                    StringTable.Get(54986),
                    Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Ja.ToLower(),
                    Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein.ToLower()
                };
                if (validBoolValues.Contains(filter.Trim().ToLower()))
                {
                    // The exact StringTable 36218 value or the localized "no" text in any case
                    // maps to 36218; any other accepted input, including the localized "yes", maps
                    // to 54986.
                    result = filter == StringTable.Get(36218) ||
                             string.Equals(filter,
                                 Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein,
                                 StringComparison.CurrentCultureIgnoreCase)
                        ? StringTable.Get(36218)
                        : StringTable.Get(54986);
                }
            }

            // A recognized checkbox value is final; a non-checkbox field or an unrecognized
            // checkbox input still holds the sentinel and falls through to the type switch, where
            // a checkbox type reaches default and returns the raw text.
            if (result != StringTable.Get(77658))
            {
                return result;
            }

            switch ((ArtikelEigenschaftenFeldtyp)item.GetInt32OrDefault(StringTable.Get(277238),
                (int)ArtikelEigenschaftenFeldtyp.Open))
            {
                case ArtikelEigenschaftenFeldtyp.Integer:
                    // The length limit rejects text over 10 characters before parsing:
                    // "2147483647" (10 characters) is parsed and formatted, while "-2147483648"
                    // (11 characters) keeps the sentinel even though it fits in an int.
                    if (filter.Length <= 10 && int.TryParse(filter, out var intValue))
                    {
                        result = intValue.ToString(StringTable.Get(530642), CultureInfo.InvariantCulture);
                    }

                    break;
                case ArtikelEigenschaftenFeldtyp.Decimal:
                    // Parsing uses the current culture but output is invariant, so under a German
                    // culture "3,5" becomes "3.5"; unparsable text leaves the sentinel.
                    if (decimal.TryParse(filter, out var decimalValue))
                    {
                        result = decimalValue.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
                case ArtikelEigenschaftenFeldtyp.Open:
                    result = filter;
                    break;
                case ArtikelEigenschaftenFeldtyp.Datum:
                    // Parsing and ToShortDateString both use the current culture, so the stored
                    // text follows the user's regional date format.
                    if (DateTime.TryParse(filter, out var dateValue))
                    {
                        result = dateValue.ToShortDateString();
                    }

                    break;
                default:
                    result = filter;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Saves the template with argument 0 (saving uses 1), then calls Reservieren and branches
        /// on its return value: -999999999 is a reservation failure, other negatives mean the list
        /// was created with problems, 0 means no orders were found, and a positive value is the new
        /// picklist key.
        /// </summary>
        private void jBtnPicklisteErstellen_Click(object sender, EventArgs e)
        {
            SaveVorlage(_picklistenVorlage, 0);
            var result = _picklistenVorlage.Reservieren(0, 0, 0, 0);
            // Failure and the no-orders case return without setting DialogResult, so the form
            // stays open for the user to adjust filters.
            if (result == -999999999)
            {
                cylatroMessageBox.Show(Properties.Resources.WMS_PicklisteVorlage_Error_ProblemBeiReservierung,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            if (result < 0)
            {
                // The message shows the negated value, so a result of -5 displays 5, while
                // kPickliste keeps the negative -5.
                cylatroMessageBox.Show(
                    string.Format(Properties.Resources.WMS_PicklisteVorlage_Error_PicklisteMitProblemenAngelegt, -result),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                kPickliste = result;
                // Without a Close call, Retry still ends a modal dialog, because assigning
                // DialogResult on a modally shown form hides it.
                DialogResult = DialogResult.Retry;
                return;
            }

            if (result == 0)
            {
                cylatroMessageBox.Show(Properties.Resources.WMS_PicklisteVorlage_Error_KeineAufträgeGefunden,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            cylatroMessageBox.Show(
                string.Format(Properties.Resources.WMS_PicklisteVorlage_Hint_PicklisteErfolgreichAngelegt, result),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            kPickliste = result;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Loads the selected warehouse into _warenlager, which the Lagerbereiche edit dialog later
        /// uses; a key of zero or less leaves the previously loaded warehouse in place.
        /// </summary>
        private void cboWarenlager_SelectedIndexChanged(object sender, EventArgs e)
        {
            int kWarenlager = cboWarenlager.SelectedPKInteger;
            if (kWarenlager <= 0)
            {
                return;
            }

            _warenlager = new cylatroWarenlager();
            _warenlager.fillFromDB(kWarenlager);
        }

        /// <summary>
        /// Requires a non-blank name and, for a new template only, checks for uniqueness through a
        /// database count; existing templates skip that check so they can be saved under their
        /// current name.
        /// </summary>
        private void jBtnSpeichern_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                cylatroMessageBox.Show(Properties.Resources.WMS_PicklisteVorlage_Error_NamenFürPicklistenvorlageVergeben,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            if (_kPicklisteVorlage == 0 &&
                int.Parse(DB.getScalar(string.Format(StringTable.Get(530650), txtName.Text.Replace("'", "''")),
                    Array.Empty<pelriTix>())) > 0)
            {
                cylatroMessageBox.Show(Properties.Resources.WMS_PicklisteVorlage_Error_NameVergeben,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            SaveVorlage(_picklistenVorlage, 1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void chkZusatzoption_CheckedChanged(object sender, EventArgs e)
        {
            pnlZusatzoption.Enabled = chkZusatzoption.Checked;
        }

        /// <summary>
        /// Filter tab handlers share one pattern: unchecking resets the grid and removes the tab,
        /// while checking adds and selects the tab only if it is absent, so the tab is never added
        /// twice.
        /// </summary>
        private void chkFilterPositionsarten_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkFilterPositionsarten.Checked)
            {
                // Turning this filter off checks every Positionsarten row, so the grid returns to
                // an all-selected state rather than an empty one.
                gridPositionsarten.CheckAll();
                tabControlFilter.TabPages.Remove(tabPositionsarten);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(tabPositionsarten))
            {
                tabControlFilter.TabPages.Add(tabPositionsarten);
                tabControlFilter.SelectedTab = tabPositionsarten;
            }
        }

        #region Auftragsattribute

        private void btnAuftragsattributeKeine_Click(object sender, EventArgs e)
        {
            gridAuftragsattribute.UncheckAll();
        }

        private void btnAuftragsattributeJa_Click(object sender, EventArgs e)
        {
            CheckAuftragsattribute(1);
        }

        private void btnAuftragsattributeNein_Click(object sender, EventArgs e)
        {
            CheckAuftragsattribute(0);
        }

        /// <summary>
        /// Checks exactly the rows whose flag at key 530810 equals value; rows lacking the field
        /// read as -1 and never match the 1 or 0 passed by the two buttons.
        /// </summary>
        private void CheckAuftragsattribute(int value)
        {
            gridAuftragsattribute.UncheckAll();
            foreach (cylatroObject item in gridAuftragsattribute.DataObjectList)
            {
                if (item.GetInt32OrDefault(StringTable.Get(530810), -1) == value)
                {
                    item.Checked = true;
                }
            }

            // Checked is set on the data objects directly, so the grid is redrawn and its overlay
            // controls repositioned to show the change.
            gridAuftragsattribute.Refresh();
            gridAuftragsattribute.RepositionOverlayingControls();
        }

        #endregion

        /// <summary>
        /// Unlike the B, D and E buttons, the A and C "none" buttons also clear their related
        /// checkbox.
        /// </summary>
        private void btnAuswahlAKeine_Click(object sender, EventArgs e)
        {
            gridAuswahlA.UncheckAll();
            chkAuswahlA.Checked = false;
        }

        private void btnAuswahlBKeine_Click(object sender, EventArgs e)
        {
            gridAuswahlB.UncheckAll();
        }

        private void btnBereichsnamenKeine_Click(object sender, EventArgs e)
        {
            gridBereichsnamen.UncheckAll();
            chkBereichsnamen.Checked = false;
        }

        private void btnLaenderKeine_Click(object sender, EventArgs e)
        {
            gridLaender.UncheckAll();
        }

        private void btnVersandartenKeine_Click(object sender, EventArgs e)
        {
            gridVersandarten.UncheckAll();
        }

        /// <summary>
        /// Enables the two D range controls only while their checkbox is checked.
        /// </summary>
        private void chkSpanneD_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSpanneD.Checked)
            {
                ctlSpanneD1.Enabled = true;
                ctlSpanneD2.Enabled = true;
            }
            else
            {
                ctlSpanneD1.Enabled = false;
                ctlSpanneD2.Enabled = false;
            }
        }

        #region Länder

        private void chkFilterLaender_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkFilterLaender.Checked)
            {
                // The deactivation and activation lists differ, so switching the country filter
                // off and on applies different preset selections rather than restoring the user's
                // previous one.
                CheckLaenderBeiDeaktivierung();
                tabControlFilter.TabPages.Remove(tabLaender);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(tabLaender))
            {
                CheckLaenderBeiAktivierung();
                tabControlFilter.TabPages.Add(tabLaender);
                tabControlFilter.SelectedTab = tabLaender;
            }
        }

        private void CheckLaenderBeiAktivierung()
        {
            CheckLaender(new List<string>
            {
                StringTable.Get(54986), StringTable.Get(521056),
                StringTable.Get(521062), StringTable.Get(521068)
            });
        }

        private void CheckLaenderBeiDeaktivierung()
        {
            CheckLaender(new List<string>
            {
                StringTable.Get(512188), StringTable.Get(512182),
                StringTable.Get(521074), StringTable.Get(512194)
            });
        }

        /// <summary>
        /// Unchecks every row, then checks each non-null row whose string at key 146076 matches a
        /// list entry, ignoring case; rows whose value is not in the list stay unchecked.
        /// </summary>
        private void CheckLaender(List<string> laender)
        {
            gridLaender.UncheckAll();
            foreach (cylatroObject item in gridLaender.DataObjectList)
            {
                if (item != null &&
                    laender.Contains(item.GetStringOrDefault(StringTable.Get(146076), null),
                        StringComparer.OrdinalIgnoreCase))
                {
                    item.Checked = true;
                }
            }
        }

        #endregion

        private void chkFilterVersandarten_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkFilterVersandarten.Checked)
            {
                // Versandarten are cleared on deactivation, while the Zahlungsarten and
                // Lagerbereiche handlers below check all rows instead.
                gridVersandarten.UncheckAll();
                tabControlFilter.TabPages.Remove(tabVersandarten);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(tabVersandarten))
            {
                tabControlFilter.TabPages.Add(tabVersandarten);
                tabControlFilter.SelectedTab = tabVersandarten;
            }
        }

        private void chkFilterZahlungsarten_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkFilterZahlungsarten.Checked)
            {
                gridZahlungsarten.CheckAll();
                tabControlFilter.TabPages.Remove(tabZahlungsarten);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(tabZahlungsarten))
            {
                tabControlFilter.TabPages.Add(tabZahlungsarten);
                tabControlFilter.SelectedTab = tabZahlungsarten;
            }
        }

        private void chkFilterLagerbereiche_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkFilterLagerbereiche.Checked)
            {
                // The extra Lagerbereiche option is also turned off here, so it cannot stay active
                // once the area filter is off.
                chkLagerbereicheZusatz.Checked = false;
                gridLagerbereiche.CheckAll();
                tabControlFilter.TabPages.Remove(tabLagerbereiche);
                return;
            }

            if (!tabControlFilter.TabPages.Contains(tabLagerbereiche))
            {
                tabControlFilter.TabPages.Add(tabLagerbereiche);
                tabControlFilter.SelectedTab = tabLagerbereiche;
            }
        }

        private void chkFilterPaketwerte_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkFilterPaketwerte.Checked)
            {
                tabControlFilter.TabPages.Remove(tabPaketwerte);
                return;
            }

            // The Paketwerte grid is reloaded on every activation, even when its tab is already
            // present.
            gridPaketwerte.refreshData(false);
            if (!tabControlFilter.TabPages.Contains(tabPaketwerte))
            {
                tabControlFilter.TabPages.Add(tabPaketwerte);
                tabControlFilter.SelectedTab = tabPaketwerte;
            }
        }

        /// <summary>
        /// Checks rows whose number at key 530820 lies in the inclusive range Von..Bis, without
        /// unchecking others, so repeated ranges add up; with Von 10 and Bis 20, rows 10 through 20
        /// become checked, and a row missing the field (-1) is included only if Von is -1 or lower.
        /// </summary>
        private void btnVersandartenBereichAuswaehlen_Click(object sender, EventArgs e)
        {
            foreach (cylatroObject dataObjectItem in gridVersandarten.DataObjectList)
            {
                if ((decimal)dataObjectItem.GetInt32OrDefault(StringTable.Get(530820), -1) >= numVersandartenVon.Value &&
                    (decimal)dataObjectItem.GetInt32OrDefault(StringTable.Get(530820), -1) <= numVersandartenBis.Value)
                {
                    dataObjectItem.Checked = true;
                }
            }

            gridVersandarten.Refresh();
            gridVersandarten.RepositionOverlayingControls();
        }

        private void btnAuswahlCKeine_Click(object sender, EventArgs e)
        {
            gridAuswahlC.UncheckAll();
            chkAuswahlC.Checked = false;
        }

        private void btnAuswahlDKeine_Click(object sender, EventArgs e)
        {
            gridAuswahlD.UncheckAll();
        }

        private void btnAuswahlEKeine_Click(object sender, EventArgs e)
        {
            gridAuswahlE.UncheckAll();
        }

        private void btnPositionsartenKeine_Click(object sender, EventArgs e)
        {
            gridPositionsarten.UncheckAll();
        }

        private void btnZahlungsartenKeine_Click(object sender, EventArgs e)
        {
            gridZahlungsarten.UncheckAll();
        }

        private void btnLagerbereicheKeine_Click(object sender, EventArgs e)
        {
            gridLagerbereiche.UncheckAll();
        }

        /// <summary>
        /// Remembers the checked area keys, opens the area editor for the current warehouse,
        /// reloads the grid, and re-checks rows whose keys survived; areas deleted in the editor
        /// simply drop out of the selection.
        /// </summary>
        private void btnLagerbereicheBearbeiten_Click(object sender, EventArgs e)
        {
            var lagerBereicheOld = new cylatroWmslagerbereichList();
            foreach (cylatroObject item in gridLagerbereiche.DataObjectList)
            {
                if (!item.Checked)
                {
                    continue;
                }

                var lagerbereich = new cylatroWmslagerbereich
                {
                    kWMSLagerBereich = item.GetInt32OrDefault(StringTable.Get(529176), -1)
                };
                lagerBereicheOld.Add(lagerbereich);
            }

            new WarenLagerWMSLagerbereicheController().ShowDialog(_warenlager.kWarenLager);
            gridLagerbereiche.refreshData(false);
            gridLagerbereiche.UncheckAll();
            // The nested from clauses compare every grid row with every remembered area, costing
            // rows × remembered comparisons.
            foreach (var item in from item in gridLagerbereiche.DataObjectList
                                 from lagerbereich in lagerBereicheOld
                                 where item.GetInt32OrDefault(StringTable.Get(529176), -1) == lagerbereich.kWMSLagerBereich
                                 select item)
            {
                item.Checked = true;
            }

            gridLagerbereiche.Refresh();
            gridLagerbereiche.RepositionOverlayingControls();
        }

        private void chkAlleWarenlager_CheckedChanged(object sender, EventArgs e)
        {
            RefreshBereichsnamen();
        }

        /// <summary>
        /// Checked rows must be captured before LoadBereichsnamen replaces the grid data;
        /// afterwards rows are re-checked by matching their key at 529022, and the "all warehouses"
        /// flag decides the scope of names loaded.
        /// </summary>
        private void RefreshBereichsnamen()
        {
            var checkedBereichsnamen = gridBereichsnamen.CheckedCYLATROObjects;
            LoadBereichsnamen(chkAlleWarenlager.Checked);
            gridBereichsnamen.UncheckAll();
            foreach (cylatroObject bereichsname in gridBereichsnamen.DataObjectList)
            {
                foreach (cylatroObject checkedItem in checkedBereichsnamen)
                {
                    if (checkedItem.GetInt32OrDefault(StringTable.Get(529022), -1) !=
                        bereichsname.GetInt32OrDefault(StringTable.Get(529022), -1))
                    {
                        continue;
                    }

                    bereichsname.Checked = true;
                    break;
                }
            }

            gridBereichsnamen.Refresh();
            gridBereichsnamen.RepositionOverlayingControls();
        }

        /// <summary>
        /// Removes every occurrence of the StringTable 13784 text from the name and puts the caret
        /// at the end; assigning Text raises this handler again, which then finds nothing to remove
        /// and returns, so it does not loop.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (!txtName.Text.Contains(StringTable.Get(13784)))
            {
                return;
            }

            txtName.Text = txtName.Text.Replace(StringTable.Get(13784), "");
            txtName.SelectionStart = txtName.Text.Length;
            txtName.SelectionLength = 0;
        }

        private void cboKundenNrFilterTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The customer-number option controls are shown only when the first filter type (index
            // 0) is selected.
            var visible = cboKundenNrFilterTyp.SelectedIndex == 0;
            ctlKundenNrOption.Visible = visible;
            lblKundenNrOption.Visible = visible;
            chkKundenNrOption.Visible = visible;
        }

        #region Wertebereiche

        /// <summary>
        /// Enables the A range's Von and Bis fields only while its checkbox is checked; the B and C
        /// handlers below follow the same rule for their own controls.
        /// </summary>
        private void chkSpanneA_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSpanneA.Checked)
            {
                numSpanneABis.Enabled = true;
                numSpanneAVon.Enabled = true;
            }
            else
            {
                numSpanneABis.Enabled = false;
                numSpanneAVon.Enabled = false;
            }
        }

        private void chkSpanneB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSpanneB.Checked)
            {
                numSpanneBBis.Enabled = true;
                numSpanneBVon.Enabled = true;
            }
            else
            {
                numSpanneBBis.Enabled = false;
                numSpanneBVon.Enabled = false;
            }
        }

        private void chkSpanneC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSpanneC.Checked)
            {
                ctlSpanneC1.Enabled = true;
                ctlSpanneC2.Enabled = true;
            }
            else
            {
                ctlSpanneC1.Enabled = false;
                ctlSpanneC2.Enabled = false;
            }
        }

        /// <summary>
        /// Lowering Bis below Von pulls Von down to it: with Von 5 and Bis changed to 3, Von
        /// becomes 3, and that change fires numSpanneAVon_ValueChanged, which finds the values
        /// equal and stops.
        /// </summary>
        private void numSpanneABis_ValueChanged(object sender, EventArgs e)
        {
            if (numSpanneAVon.Value > numSpanneABis.Value)
            {
                numSpanneAVon.Value = numSpanneABis.Value;
            }
        }

        /// <summary>
        /// Raising Von above Bis pushes Bis up to match, so the range never inverts whichever side
        /// the user edits.
        /// </summary>
        private void numSpanneAVon_ValueChanged(object sender, EventArgs e)
        {
            if (numSpanneAVon.Value > numSpanneABis.Value)
            {
                numSpanneABis.Value = numSpanneAVon.Value;
            }
        }

        /// <summary>
        /// The B range applies the same rule as A: a lower Bis pulls Von down, and the handler
        /// below pushes Bis up when Von exceeds it.
        /// </summary>
        private void numSpanneBBis_ValueChanged(object sender, EventArgs e)
        {
            if (numSpanneBVon.Value > numSpanneBBis.Value)
            {
                numSpanneBVon.Value = numSpanneBBis.Value;
            }
        }

        private void numSpanneBVon_ValueChanged(object sender, EventArgs e)
        {
            if (numSpanneBVon.Value > numSpanneBBis.Value)
            {
                numSpanneBBis.Value = numSpanneBVon.Value;
            }
        }

        #endregion
    }
}
