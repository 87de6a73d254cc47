/*
 * Drives the position grid of a manual supplier order form: the article-number search box, adding,
 * removing and reordering positions, checking cell edits, and turning free positions into
 * articles. Positions live in oLieferantenBestellung.PositionenAlt and are shown in lvBestellPos.
 * Most handlers that change them end by calling AktualisierePositionen and FakeEdit. Quantity
 * edits go from OnPositionSubItemEndEditing to ApplyQuantityRules, which adjusts the amount,
 * stores it and recalculates tiered prices. OnPositionSubItemEndEdited then runs
 * checkMindermengenzuschlag and refreshes the grid.
 */
using DotLiquid;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroCyteVo;
using talteNor.cylatroListViewEx;
using melveFen.Classes;
using melveFen.Forms.Controls;
using melveFen.Forms.Kundenverwaltung;
using melveFen.Forms.Marktplatzverwaltung.AmazonForms;
using melveFen.Util;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using lanvaFen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einkauf
{
    public partial class LieferantenBestellungManuellEx : talteNor.cylatroForm.cylatroForm
    {
        private void OnSearchBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Return key starts EvUHwk493qO; every other key is left to the text box as
            // typed.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                EvUHwk493qO();
            }
        }

        private void OnSearchBoxChanged(object sender, EventArgs e)
        {
            // Text equal to tbArtNr.initialValue is skipped, which is why OnResetSearchClick calls
            // EvUHwk493qO itself after restoring that value.
            if (tbArtNr.Text != tbArtNr.initialValue)
            {
                EvUHwk493qO();
            }
        }

        private void OnResetSearchClick(object sender, EventArgs e)
        {
            tbArtNr.Text = tbArtNr.initialValue;
            EvUHwk493qO();
        }

        private void OnAddFreePositionClick(object sender, EventArgs e)
        {
            // The new free position is built for the order's Lieferant and goes through
            // ProcessMehrwertSteuerSpecialCases before the grid is redrawn.
            ProcessMehrwertSteuerSpecialCases(oLieferantenBestellung.PositionenAlt.AddFreiPosition(oLieferantenBestellung.Lieferant));
            AktualisierePositionen();
            FakeEdit();
        }

        private void OnRemovePositionsClick(object sender, EventArgs e)
        {
            // The cast assumes every selected object is a cylatroLieferantenbestellungpos; any
            // other type throws InvalidCastException.
            foreach (cylatroObject DataObject in lvBestellPos.SelectedCYLATROObjects)
            {
                oLieferantenBestellung.PositionenAlt.Remove((cylatroLieferantenbestellungpos)DataObject);
            }
            // The check runs once, after all removals, so it sees the final list and the current
            // cbAutoVersand state.
            oLieferantenBestellung.checkMindermengenzuschlag(cbAutoVersand.Checked);
            FakeEdit();
            AktualisierePositionen();
            CheckeDropShipping();
        }

        private void OnMoveUpClick(object sender, EventArgs e)
        {
            // Zero or several selected rows do nothing; only a single row can be moved.
            if (lvBestellPos.SelectedIndices.Count != 1)
            {
                return;
            }
            int num = lvBestellPos.SelectedIndices[0];
            // Row 0 cannot move up. Example: a selection at index 3 swaps with index 2, and row 2
            // is then selected.
            if (num > 0)
            {
                oLieferantenBestellung.PositionenAlt.Swap(num, num - 1);
                ResetArtNrSearch();
                // The list is rebound before the selection is set, so getLVI(num - 1) finds the
                // rebuilt item at the moved row's new index.
                lvBestellPos.setDataObjectList(oLieferantenBestellung.PositionenAlt, updtCalcCols: false);
                lvBestellPos.UnselectAll();
                FakeEdit();
                AktualisierePositionen();
                lvBestellPos.getLVI(num - 1).Selected = true;
                lvBestellPos.Refresh();
            }
        }

        private void OnMoveDownClick(object sender, EventArgs e)
        {
            if (lvBestellPos.SelectedIndices.Count != 1)
            {
                return;
            }
            int num = lvBestellPos.SelectedIndices[0];
            // The last row cannot move down. Example: with 5 rows, index 2 swaps with 3 and row 3
            // is selected afterwards; index 4 is ignored.
            if (num < lvBestellPos.Items.Count - 1)
            {
                oLieferantenBestellung.PositionenAlt.Swap(num + 1, num);
                ResetArtNrSearch();
                lvBestellPos.setDataObjectList(oLieferantenBestellung.PositionenAlt, updtCalcCols: false);
                lvBestellPos.UnselectAll();
                FakeEdit();
                AktualisierePositionen();
                lvBestellPos.getLVI(num + 1).Selected = true;
                lvBestellPos.Refresh();
            }
        }

        private void OnPositionSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // Columns 5 and 14 go through ApplyQuantityRules, while 7 and 4 are only checked for
            // parseable numbers. Unparseable text shows a tooltip for 4000 ms at a quarter of the
            // width and half the height, and e.Cancel keeps the editor open.
            double result = 0.0;
            if (e.Header.HeaderID == 5)
            {
                if (cylatroLocalizer.TryParseDouble(e.DisplayText, out var result2))
                {
                    // The cell shows the adjusted amount, not the typed one. Example: typing 7
                    // with a step of 5 displays 10.
                    e.DisplayText = ApplyQuantityRules(e.Object, (decimal)result2).ToString();
                    lvBestellPos.refreshData(updateCalculationColumns: false);
                }
                else
                {
                    NC7Hwd9VwZa.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995310), lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                    e.Cancel = true;
                }
            }
            // This is a separate if, so a column-5 edit also reaches the else-if chain below but
            // matches none of 14, 7 or 4.
            if (e.Header.HeaderID == 14)
            {
                if (cylatroLocalizer.TryParseDouble(e.DisplayText, out var result3))
                {
                    // The typed number is multiplied by bJGH6euD2DJ for the position before the
                    // rules run.
                    ApplyQuantityRules(e.Object, (decimal)result3 * bJGH6euD2DJ(e.Object)).ToString();
                    lvBestellPos.refreshData(updateCalculationColumns: false);
                    return;
                }
                NC7Hwd9VwZa.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995310), lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                e.Cancel = true;
            }
            else if (e.Header.HeaderID == 7)
            {
                if (!cylatroLocalizer.TryParseDouble(e.DisplayText, out result))
                {
                    NC7Hwd9VwZa.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995310), lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                    e.Cancel = true;
                }
            }
            else if (e.Header.HeaderID == 4 && !cylatroLocalizer.TryParseDouble(e.DisplayText, out result))
            {
                NC7Hwd9VwZa.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995310), lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The rules run in a fixed order: lower bound, whole-number rounding, then rounding up to
        /// a multiple, so later steps act on earlier results. Example: bound 3, step 4, flag false,
        /// input 2.5 gives 3 (bound), stays 3 (already whole), then Math.Ceiling(3 / 4) * 4 = 4,
        /// which is returned.
        /// </summary>
        private decimal ApplyQuantityRules(cylatroObject position, decimal menge)
        {
            // flag selects the wording inserted into the messages through print and, when true,
            // allows fractional amounts.
            bool flag = string.Equals(position.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(518054)), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44234), StringComparison.OrdinalIgnoreCase);
            _ = position.GetInt32OrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60542));
            decimal decimalOrDefault = position.GetDecimalOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1942682), 0.0m);
            string stringOrDefault = position.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(384158));
            decimal decimalOrDefault2 = position.GetDecimalOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1942804), 0.0m);
            string print = flag ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(487120) : btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(487112);
            List<string> list = new List<string>();
            // Zero and negative amounts are never raised to the lower bound.
            if (menge < decimalOrDefault && menge > 0m)
            {
                menge = decimalOrDefault;
                list.Add(string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995390) + print + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995498) + print + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995554), stringOrDefault, decimalOrDefault, menge));
            }
            if (Math.Floor(menge) != menge && !flag)
            {
                // Math.Round on decimal rounds midpoints to even by default, so 2.5 becomes 2 and
                // 3.5 becomes 4.
                menge = Math.Round(menge, 0);
                list.Add(string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995582) + print + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995554), menge));
            }
            // A step of 0 or less turns this rule off, and amounts of zero or below are left
            // alone.
            if (decimalOrDefault2 > 0m && menge % decimalOrDefault2 != 0m && menge > 0m)
            {
                menge = Math.Ceiling(menge / decimalOrDefault2) * decimalOrDefault2;
                list.Add(string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995706) + print + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995836) + print + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995912), decimalOrDefault2, menge));
            }
            // All messages from this call go into one tooltip, one per line.
            if (list.Any())
            {
                NC7Hwd9VwZa.IsBalloon = false;
                NC7Hwd9VwZa.Show(string.Join(Environment.NewLine, list), lvBestellPos, lvBestellPos.Width / 4, lvBestellPos.Height / 2, 4000);
            }
            // The amount is stored and tiered prices are recalculated even when no rule changed
            // it. The cast requires a cylatroLieferantenbestellungpos.
            J94H6yi2k6F(position, menge);
            ((cylatroLieferantenbestellungpos)position).CalculateStaffelPreise();
            return menge;
        }

        private void OnPositionSubItemEndEdited(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            cylatroLieferantenbestellungpos cylatroLieferantenbestellungpos = (cylatroLieferantenbestellungpos)e.Object;
            // Only free positions can be converted. Both string fields must be non-empty and the
            // user must answer Yes.
            if (cylatroLieferantenbestellungpos.nPosTyp == cylatroLieferantenbestellungposBase.Positionstypen.FREIPOSITION)
            {
                if (!string.IsNullOrEmpty(e.Object.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(384158))) && !string.IsNullOrEmpty(e.Object.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(275362))) && privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995918), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    string stringOrDefault = e.Object.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(384158));
                    // If a jallaZa built from the entered text has kArtikel above 0, a message is
                    // shown and the method returns. The surcharge check and refresh at the end are
                    // skipped in that case.
                    if (!string.IsNullOrWhiteSpace(stringOrDefault) && new jallaZa(stringOrDefault).kArtikel > 0)
                    {
                        privaNix.cylatroMessageBox.Show(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1996118), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    AmazonAngebotExArtikelImport amazonAngebotExArtikelImport = new AmazonAngebotExArtikelImport(mitBestandskontrolle: false);
                    amazonAngebotExArtikelImport.showBestandsCheckbox(show: false);
                    amazonAngebotExArtikelImport.showMitLagerBestandArbeitenCheckbox(show: true);
                    // Cancelling the dialog leaves the position free, and the method goes on to
                    // the surcharge check.
                    if (amazonAngebotExArtikelImport.ShowDialog() == DialogResult.OK)
                    {
                        cylatroKategorie kategorie = amazonAngebotExArtikelImport.Kategorie;
                        cylatroSteuerklasse steuerklasse = amazonAngebotExArtikelImport.Steuerklasse;
                        cylatroWarengruppe warengruppe = amazonAngebotExArtikelImport.Warengruppe;
                        // A new jallaZa record is filled from the entered number and the dialog's
                        // choices. cLagerAktiv follows the MitLagerBestandArbeiten checkbox, and
                        // fPackeinheit is 1.
                        jallaZa jallaZa = new jallaZa();
                        jallaZa.cArtNr = e.Object.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(384158));
                        jallaZa.cAktiv = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44234);
                        if (amazonAngebotExArtikelImport.MitLagerBestandArbeiten)
                        {
                            jallaZa.cLagerAktiv = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44234);
                        }
                        else
                        {
                            jallaZa.cLagerAktiv = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(249208);
                        }
                        jallaZa.kSteuerklasse = steuerklasse.kSteuerklasse;
                        jallaZa.cLagerVariation = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(249208);
                        jallaZa.cLagerKleinerNull = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(249208);
                        jallaZa.fPackeinheit = 1.0;
                        jallaZa.dErstelldatum = DateTime.Now;
                        jallaZa.nDelete = 0;
                        // A Warengruppe key of 0 or less is not copied, so the record keeps its
                        // own value for it.
                        if (warengruppe.kWarengruppe > 0)
                        {
                            jallaZa.kWarengruppe = warengruppe.kWarengruppe;
                        }
                        // The position, the description and the category link below all use
                        // jallaZa.kArtikel as it stands after this insert, so the insert must come
                        // first.
                        jallaZa.insertInDB();
                        cylatroLieferantenbestellungpos.kArtikel = jallaZa.kArtikel;
                        // The position becomes an article position and stores the result of
                        // erzeugeLieferantenArtikel for the new article as a member.
                        cylatroLieferantenbestellungpos.nPosTyp = cylatroLieferantenbestellungposBase.Positionstypen.ARTIKELPOSITION;
                        cylatroLieferantenbestellungpos.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1996386), oLieferantenBestellung.Lieferant.erzeugeLieferantenArtikel(jallaZa).ToString());
                        jallaZabeschreibung jallaZabeschreibung = new jallaZabeschreibung();
                        jallaZabeschreibung.cName = e.Object.GetStringOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(275362));
                        jallaZabeschreibung.kArtikel = jallaZa.kArtikel;
                        // The description uses the standard language, shop 0 and platform 1.
                        jallaZabeschreibung.kSprache = cylatroSpracheusedList.Standard.kSprache;
                        jallaZabeschreibung.kShop = 0;
                        jallaZabeschreibung.kPlattform = 1;
                        jallaZabeschreibung.insertInDB();
                        cylatroKategorieartikel cylatroKategorieartikel = new cylatroKategorieartikel();
                        cylatroKategorieartikel.kKategorie = kategorie.kKategorie;
                        cylatroKategorieartikel.kArtikel = jallaZa.kArtikel;
                        cylatroKategorieartikel.insertInDB();
                    }
                }
            }
            // Every path that does not return early reaches this point, converted or not.
            oLieferantenBestellung.checkMindermengenzuschlag(cbAutoVersand.Checked);
            AktualisierePositionen();
            FakeEdit();
        }

        /// <summary>
        /// Rows whose key, read with a default of -1, is missing from osmHwWSxXDj are skipped. For
        /// the others, a row value below the stored one sends one notification with code 6.
        /// Example: stored 10, row 8 notifies; row 10 does not. Several short rows send several
        /// notifications.
        /// </summary>
        private void CheckReceivedQuantities()
        {
            foreach (cylatroObject dataObject in lvBestellPos.DataObjectList)
            {
                int int32OrDefault = dataObject.GetInt32OrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(598752), -1);
                if (!osmHwWSxXDj.ContainsKey(int32OrDefault))
                {
                    continue;
                }
                double doubleOrDefault = dataObject.GetDoubleOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(553466), 0.0);
                double num = osmHwWSxXDj[int32OrDefault];
                if (doubleOrDefault < num)
                {
                    cyteVo.cyteVo.NotifyReceiver(((cylatroLieferantenbestellungpos)dataObject).Lieferantenbestellung, 6, NotifyArguments.ModalConfirmed);
                }
            }
        }

        private void OnPositionenMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The clicked sub-item index selects the column header, and out_item's Tag holds the
            // position.
            int subItemAt = lvBestellPos.GetSubItemAt(e.X, e.Y, out var out_item);
            cylatroLieferantenbestellungpos cylatroLieferantenbestellungpos = (cylatroLieferantenbestellungpos)out_item.Tag;
            // Only positions without an article can be edited this way.
            if (cylatroLieferantenbestellungpos.kArtikel != 0)
            {
                return;
            }
            talteNor.cylatroListViewEx.cylatroListViewExHeader headerByIndex = lvBestellPos.GetHeaderByIndex(subItemAt);
            // Editing opens in a new TextBox only for headers 1, 2 or 3, and only when the cell
            // has EditableCellColor.
            if ((headerByIndex.HeaderID == 1 || headerByIndex.HeaderID == 2 || headerByIndex.HeaderID == 3) && out_item.SubItems[subItemAt].BackColor == lvBestellPos.EditableCellColor)
            {
                lvBestellPos.StartEditing(new TextBox(), out_item, subItemAt, true);
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Abort lets the caller tell this exit apart from OK and Cancel.
            base.DialogResult = DialogResult.Abort;
            Close();
        }

        private double QueryDouble(int firstId, int secondId)
        {
            // The two ids are placed between fixed text pieces, and only the first column of the
            // first returned row is read.
            DataRow first = DB.getDataRows(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1996414) + firstId + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1996816) + secondId).Rows.Cast<DataRow>().FirstOrDefault();
            if (first != null)
            {
                return Convert.ToDouble(first.ItemArray[0]);
            }
            // No rows gives 0.
            return Convert.ToDouble(0);
        }
    }
}
