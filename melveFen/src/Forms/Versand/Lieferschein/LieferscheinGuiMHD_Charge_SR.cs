/*
 * A modal dialog for one delivery-note position: it decides how many units go out and, for batch
 * or attribute stock, on which stock rows, or, for serial-number items, which serial numbers. The
 * constructor reads the position (and an optional bill-of-materials line), derives the required
 * amount m_dPosDBMenge, fills the three list views and captures the label templates. The two lists
 * at the top and the arrow, double-click and search handlers all edit the shared oFreieMHDs list
 * of chosen serials, while edits in the lower list change per-row amounts. The OK handler turns
 * either the row amounts or the number of chosen serials into Ausgeliefert and a DialogResult for
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGuiMHD_Charge_SR : cylatroForm
    {
        /// <summary>
        /// Amount reported back to the caller once the dialog closes. The OK handler sets it from
        /// row amounts or from the count of chosen serials. Cancel sets it to 0. After OK it can
        /// also be -99 when it is not a whole number.
        /// </summary>
        public double Ausgeliefert { get; set; }

        /// <summary>
        /// Builds a new list on every read, holding only the lower-grid rows whose fAnzahl is above
        /// zero, so rows left at 0 are not handed on as shipped.
        /// </summary>
        public cylatroWarenlagerausgangList lChargenMHDsAktiv
        {
            get
            {
                var list = new cylatroWarenlagerausgangList();
                foreach (cylatroWarenlagerausgang item in this.dataNL.DataObjectList)
                {
                    if (item.fAnzahl > 0.0)
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Exposes the same list object the dialog edits, not a copy. Assigning it replaces
        /// oFreieMHDs, and the Shown handler then binds the replacement to the selected-serials
        /// grid.
        /// </summary>
        public bririLiaList SerienNummernAusgewählt
        {
            get
            {
                return this.oFreieMHDs;
            }
            set
            {
                this.oFreieMHDs = value;
            }
        }

        /// <summary>
        /// oStueck is given when the position is a bill-of-materials component. From then on it
        /// takes part in the amount scaling, the loaded stock rows, the header text and the OK
        /// calculation.
        /// </summary>
        public LieferscheinGuiMHD_Charge_SR(cylatroLieferscheinpos oPos, cylatroBestellstueckliste oStueck = null)
        {
            this.sBezeichnungAllgemeinLBNL = "";
            this.sAusgangsbezeichnungAllgemeinLBNL = "";
            this.sRestBezeichnungNL = "";
            // These lists are created before InitializeComponent and before any handler can run,
            // so the handlers never see them as null.
            this.oMarkierteMHDS = new bririLiaList();
            this.SerienNummernAusgewählt = new bririLiaList();
            this.lWareneingaenge = new cylatroWarenlagereingangList();
            this.InitializeComponent();
            string empty = string.Empty;
            string str = "";
            // Picks the suffix for the header from the first flag that matches: batch key, then
            // attribute key, then the "SR" check code. For example, a position with kCharge 7 gets
            // " (Charge)".
            if (!(oPos.getInt("kCharge", false) <= 0))
            {
                str = " (Charge)";
            } else if (!(oPos.getInt("kMerkmalWert", false) <= 0))
            {
                str = " (Merkmals-NLI)";
            } else if (oPos.get("cPlausiKZ", true) == "SR")
            {
                str = " (Seriennummernpflichtig)";
            } else if (!(oPos.getInt("kCharge", false) <= 0))
            {
                str = " (MHD)";
            }
            // The component header is used only when both a bill-of-materials line and a
            // serial-number option key are present. Otherwise the position's own article number is
            // shown.
            if (oStueck == null || !(oPos.getInt("kWarenkorbPosSeriennummernOption", false) > 0))
            {
                empty = $"Artikel {oPos.Artikel.cArtNr}{str}";
            } else
            {
                empty = $"StücklistenPosition {oStueck.Artikel.cArtNr} vom Artikel {oPos.Artikel.cArtNr}";
            }
            string text = $"Bestellung {oPos.Auftragsposition.Bestellung.cBestellNr}";
            this.cylatroDialogHeader1.Text = empty;
            this.cylatroDialogHeader1.Description = text;
            this.m_oPos = oPos;
            if (oStueck != null)
            {
                this.m_oStueck = oStueck;
            }
            // The top-left grid lists serials that can still be picked. Its column texts are bound
            // to the member names given in each header.
            this.dataVerfuegbar.ListViewID = 0;
            this.dataVerfuegbar.SettingsColumnAvailable = SettingsColumn.SortOrder;
            var item = new cylatroListViewExHeader(1, 0, "Seriennummer", "Seriennummer");
            var item2 = new cylatroListViewExHeader(2, 0, "Lager", "Lager");
            var item3 = new cylatroListViewExHeader(3, 0, "Lagerbestand", "Lagerbestand");
            var list2 = new List<cylatroListViewExHeader>
            {
                item,
                item2,
                item3
            };
            this.dataVerfuegbar.setListViewHeader(list2);
            // The search box is tied to the available-serials grid as a filter on cSeriennr, so
            // typing in it also narrows that grid.
            var jtlfilter1 = new cylatroListViewExFilter("Seriennummer", "cSeriennr", this.tBoxLagerbestand);
            this.dataVerfuegbar.addFilter(jtlfilter1);
            // The row colouring rule reads the member "Lager". MHDFarbenSetzten writes that member
            // to -1, 0 or 1 on every row before each refresh.
            var item4 = new cylatroListViewExColor(1, 0, 0, null, "", "");
            item4.Member = "Lager";
            item4.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.Red, "Lager", "LagerLabel"));
            item4.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGreen, "Lager", "LagerLabel"));
            var list3 = new List<cylatroListViewExColor>
            {
                item4
            };
            this.dataVerfuegbar.setListViewColors(list3);
            this.dataMHDnoetig.ListViewID = 0;
            this.dataMHDnoetig.SettingsColumnAvailable = SettingsColumn.SortOrder;
            // All three columns of the selected-serials grid can be edited as text. An edit fires
            // dataMHDnoetig_AfterCylatroSubItemEndEditing, which checks the typed serial.
            var item5 = new cylatroListViewExHeader(1, 0, "Seriennummer", "Seriennummer")
            {
                EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox
            };
            var item6 = new cylatroListViewExHeader(2, 0, "Lager", "Lager")
            {
                EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox
            };
            var item7 = new cylatroListViewExHeader(3, 0, "Lagerbestand", "Lagerbestand")
            {
                EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox
            };
            var list4 = new List<cylatroListViewExHeader>
            {
                item5,
                item6,
                item7
            };
            this.dataMHDnoetig.setListViewHeader(list4);
            this.dataNL.ListViewID = 0;
            this.dataNL.SettingsColumnAvailable = SettingsColumn.SortOrder;
            var item8 = new cylatroListViewExHeader(1, 0, "Seriennummmer", "Seriennummmer");
            var item9 = new cylatroListViewExHeader(2, 1, "Teillieferzeitpunkt", "Teillieferzeitpunkt");
            var item10 = new cylatroListViewExHeader(3, 2, "Teillieferdatum", "Teillieferdatum");
            // Only this column (header ID 4, member "Anzahl") can be edited in the lower grid, and
            // dataNL_AfterCylatroSubItemEndEditing ignores every other header. It is displayed
            // rounded to two places.
            var item11 = new cylatroListViewExHeader(4, 3, "Versendete Anzahl", "Anzahl")
            {
                EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox,
                RoundHeader = true,
                RoundAnzahlStellen = 2
            };
            var item12 = new cylatroListViewExHeader(5, 4, "Gelöscht", "Gelöscht");
            var list5 = new List<cylatroListViewExHeader>
            {
                item8,
                item9,
                item10,
                item11,
                item12
            };
            this.dataNL.setListViewHeader(list5);
            // Set to zero here, so the multiplication further down does not run for this dialog.
            this.m_dMultimehrwert = 0.0;
            // The required amount starts from the delivery quantity, is capped at the ordered
            // quantity, is scaled by the component quantity and is rounded to 4 places. For
            // example, delivery quantity 12 with ordered 10 is capped to 10, and a component
            // quantity of 3 makes it 30.
            this.m_dPosDBMenge = oPos.getDouble("fLieferMengeVSLieferung", false);
            this.m_dPosLagerbestand = oPos.getDouble("fAngeliefert", false);
            this.m_dSumme = oPos.getDouble("fAnzahl", false);
            if (this.m_dPosDBMenge > this.m_dSumme)
            {
                this.m_dPosDBMenge = this.m_dSumme;
            }
            if (oStueck != null)
            {
                this.m_dPosDBMenge *= oStueck.fAnzahl;
            }
            if (this.m_dMultimehrwert > 0.0)
            {
                this.m_dPosDBMenge *= this.m_dMultimehrwert;
            }
            this.m_dPosDBMenge = Math.Round(this.m_dPosDBMenge, 4, MidpointRounding.AwayFromZero);
            // The designer texts of the three labels are kept as format templates before any label
            // is overwritten. Every later update formats a remaining amount into the same
            // template.
            this.sBezeichnungAllgemeinLBNL = this.lblMengeOut.Text;
            this.sAusgangsbezeichnungAllgemeinLBNL = this.lblMengenMHDtext.Text;
            this.sRestBezeichnungNL = this.lblGesamtsumme.Text;
            if (oPos.getInt("kCharge", false) > 0 || (oStueck != null && oStueck.getInt("kCharge", false) > 0))
            {
                this.lblMengeOut.Text = string.Format(this.sBezeichnungAllgemeinLBNL, this.m_dPosDBMenge);
            } else
            {
                this.lblMengeOut.Visible = false;
            }
            if (oPos.getInt("kMerkmalWert", false) > 0 || (oStueck != null && oStueck.getInt("kMerkmalWert", false) > 0))
            {
                this.lblMengenMHDtext.Text = string.Format(this.sAusgangsbezeichnungAllgemeinLBNL, this.m_dPosDBMenge);
            } else
            {
                this.lblMengenMHDtext.Visible = false;
            }
            // The lower stock-row grid is disabled unless the position or its component carries a
            // batch or attribute key.
            if (oPos.getInt("kCharge", false) == 0 && oPos.getInt("kMerkmalWert", false) == 0 && (oStueck == null || (oStueck.getInt("kCharge", false) == 0 && oStueck.getInt("kMerkmalWert", false) == 0)))
            {
                this.groupBox1.Enabled = false;
            } else
            {
                // Defaults to true. When the position carries a serial list for the old delivery
                // note, it is true only if that list has entries.
                var oListOhneKarton = true;
                if (oPos.SeriennummernNurFuerDenAltenLieferschein != null)
                {
                    oListOhneKarton = oPos.SeriennummernNurFuerDenAltenLieferschein.lObject.Count > 0;
                }
                double num2;
                if (oStueck == null)
                {
                    // Loads the candidate stock rows for the order position and the required
                    // amount. Rows that have a serial or attribute value and a positive amount are
                    // then filled greedily in load order until the required amount is reached.
                    this.dataNL.setDataObjectList(oSpeicherMHD.GetDetails(oPos.getInt64("kBestellPos", false), this.m_dPosDBMenge, oPos.getInt("kLager", false), 0.0, false, oListOhneKarton), false);
                    num2 = 0.0;
                    foreach (cylatroWarenlagerausgang item13 in this.dataNL.DataObjectList)
                    {
                        item13.set("cZeitpunkt", oPos.get("cZeitpunkt", true));
                        if (item13.getDouble("fAnzahl", false) > 0.0 && num2 < this.m_dPosDBMenge && (!string.IsNullOrEmpty(item13.get("cSeriennr", true)) || !string.IsNullOrEmpty(item13.get("cMerkmalWert", true))))
                        {
                            // A row whose usable stock covers the rest takes exactly the rest.
                            // Otherwise it keeps its own amount. For example, with 5 required, a
                            // row with 3 usable keeps 3, the next row with 4 usable takes 2, and
                            // every later row keeps its loaded amount untouched.
                            if (item13.getDouble("fBenutzeBestand", false) >= this.m_dPosDBMenge - num2)
                            {
                                item13.set("fAnzahl", Math.Round((this.m_dPosDBMenge - num2), 4, MidpointRounding.AwayFromZero));
                                num2 += item13.getDouble("fAnzahl", false);
                            } else {
                                item13.set("fAnzahl", Math.Round(item13.getDouble("fAnzahl", false), 4, MidpointRounding.AwayFromZero));
                                num2 += item13.getDouble("fAnzahl", false);
                            }
                        }
                    }
                    // The label shows what is still missing after the greedy fill. It reads 0 when
                    // the loaded rows cover the whole amount.
                    this.lblMengeOut.Text = string.Format(this.sBezeichnungAllgemeinLBNL, this.m_dPosDBMenge - num2);
                    this.dataNL.refreshData(false);
                } else
                {
                    // Same greedy fill as above, but the rows are loaded by the component's
                    // article and stamped with the component's time value.
                    this.dataNL.setDataObjectList(oSpeicherMHD.GetDetails(oStueck.kArtikel, this.m_dPosDBMenge, oPos.getInt("kLager", false), 0.0, false, oListOhneKarton), false);
                    num2 = 0.0;
                    foreach (cylatroWarenlagerausgang item14 in this.dataNL.DataObjectList)
                    {
                        item14.set("cZeitpunkt", oStueck.get("cZeitpunkt", true));
                        if (item14.getDouble("fAnzahl", false) > 0.0 && num2 < this.m_dPosDBMenge && (!string.IsNullOrEmpty(item14.get("cSeriennr", true)) || !string.IsNullOrEmpty(item14.get("cMerkmalWert", true))))
                        {
                            if (item14.getDouble("fBenutzeBestand", false) >= this.m_dPosDBMenge - num2)
                            {
                                item14.set("fAnzahl", Math.Round((this.m_dPosDBMenge - num2), 4, MidpointRounding.AwayFromZero));
                                num2 += item14.getDouble("fAnzahl", false);
                            } else {
                                item14.set("fAnzahl", Math.Round(item14.getDouble("fAnzahl", false), 4, MidpointRounding.AwayFromZero));
                                num2 += item14.getDouble("fAnzahl", false);
                            }
                        }
                    }
                    this.lblMengeOut.Text = string.Format(this.sBezeichnungAllgemeinLBNL, this.m_dPosDBMenge - num2);
                    this.dataNL.refreshData(false);
                }
            }

            // In the serial-number case the picker area stays enabled. Otherwise the whole top
            // group is disabled and its total label hidden.
            if (oPos.get("cPlausiKZ", true) == "SR" || (oStueck != null && oStueck.get("cPlausiKZ", true) == "SR"))
            {
                this.lblGesamtsumme.Text = string.Format(this.sRestBezeichnungNL, this.m_dPosDBMenge);
                if (oStueck == null)
                {
                    // The serial option key comes from the component when one is given, so
                    // component serials are read under the parent order position.
                    this.oMarkierteMHDS = oLieferscheinSeriennummern.getSeriennummern(oPos.kBestellPos, oPos.getInt64("kCBPSeriennummernOptionsAuswahl", false));
                } else {
                    this.oMarkierteMHDS = oLieferscheinSeriennummern.getSeriennummern(oPos.kBestellPos, oStueck.getInt64("kCBPSeriennummernOptionsAuswahl", false));
                }
                // Too few known serials are padded with "?" placeholders until the count reaches
                // the required amount. For example, 3 required and 1 found adds 2 placeholders.
                // The cast truncates, so 2.5 required counts as 2.
                if (this.oMarkierteMHDS.lObject.Count < this.m_dPosDBMenge)
                {
                    int num3 = (int)this.m_dPosDBMenge - this.oMarkierteMHDS.lObject.Count();
                    int num4 = 0;
                    while (num4 < num3)
                    {
                        var val = new bririLia
                        {
                            cSeriennr = "?",
                            kArtikel = (oStueck != null) ? oStueck.kArtikel : oPos.getInt("kArtikel", false),
                            kBestellPos = oPos.kBestellPos,
                            kLager = oPos.getInt("kLager", false)
                        };
                        this.oMarkierteMHDS.Add(val);
                        num4++;
                    }
                }
                // Only serials that are not yet tied to a delivery-note position (kLieferscheinPos
                // 0) are offered in the available grid.
                var oMHDs = new bririLiaList();
                foreach (bririLia llist in this.oMarkierteMHDS.lObject)
                {
                    if (llist.kLieferscheinPos == 0)
                    {
                        oMHDs.Add(llist);
                    }
                }
                this.dataVerfuegbar.setDataObjectList(oMHDs, false);
                // The selected grid is bound to oFreieMHDs itself. Later handlers change that list
                // and rebind, so both stay the same object.
                this.dataMHDnoetig.setDataObjectList(this.oFreieMHDs, false);
                this.MHDFarbenSetzten();
            } else
            {
                this.gBoxGesamt.Enabled = false;
                this.lblGesamtsumme.Visible = false;
            }

            // The OK and Cancel handlers are attached here, after the list data is set, so closing
            // the dialog always works on filled lists.
            this.footer.getButton(cylatroFooterType.OK).Click += this.footerOK_Click;
            this.footer.getButton(cylatroFooterType.CANCEL).Click += this.footerCancel_Click;
        }

        /// <summary>
        /// Two totals are prepared first: num5, the rounded sum of the active row amounts, and
        /// num6, the count of chosen serials. The flags of the position, and then of the component,
        /// pick which total becomes Ausgeliefert.
        /// </summary>
        private void footerOK_Click(object sender, EventArgs e)
        {
            var num5 = 0.0;
            double num6 = this.oFreieMHDs.lObject.Count;
            foreach (cylatroWarenlagerausgang item15 in this.lChargenMHDsAktiv)
            {
                num5 += Math.Round(item15.fAnzahl, 4, MidpointRounding.AwayFromZero);
            }
            // Batch or attribute position: the shipped amount is the row sum, and a sum of zero or
            // less makes the result Abort.
            if (this.m_oPos.getInt("kCharge", false) > 0 || this.m_oPos.getInt("kMerkmalWert", false) > 0)
            {
                this.Ausgeliefert = num5;
                if (this.Ausgeliefert <= 0.0)
                {
                    this.DialogResult = DialogResult.Abort;
                }
            } else if (this.m_oPos.get("cPlausiKZ", true) == "SR")
            {
                // Serial positions need every chosen entry to hold a real serial. An empty or "?"
                // entry shows a message and returns, leaving the dialog open for correction.
                foreach (bririLia llist2 in this.oFreieMHDs.lObject)
                {
                    if (string.IsNullOrEmpty(llist2.cSeriennr) || llist2.cSeriennr == "?")
                    {
                        cylatroMessageBox.Show("Bitte alle SR-Felder ausfüllen.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                this.DialogResult = DialogResult.OK;
                this.Ausgeliefert = num6;
                if (this.Ausgeliefert <= 0.0)
                {
                    this.DialogResult = DialogResult.Abort;
                }
            } else if (this.m_oPos.getInt("kWarenkorbPosSeriennummernOption", false) > 0 && this.m_oStueck != null)
            {
                // For a component, totals are divided back to parent units. For example, 30
                // component units at 3 per parent give Ausgeliefert 10.
                if (this.m_oStueck.getInt("kCharge", false) > 0 || this.m_oStueck.getInt("kMerkmalWert", false) > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Ausgeliefert = num5 / this.m_oStueck.fAnzahl;
                    if (this.Ausgeliefert <= 0.0)
                    {
                        this.DialogResult = DialogResult.Abort;
                    }
                } else if (this.m_oStueck.get("cPlausiKZ", true) == "SR")
                {
                    foreach (bririLia llist3 in this.oFreieMHDs.lObject)
                    {
                        if (string.IsNullOrEmpty(llist3.cSeriennr) || llist3.cSeriennr == "?")
                        {
                            cylatroMessageBox.Show("Bitte alle SR-Felder ausfüllen.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    this.DialogResult = DialogResult.OK;
                    this.Ausgeliefert = num6 / this.m_oStueck.fAnzahl;
                    if (this.Ausgeliefert <= 0.0)
                    {
                        this.DialogResult = DialogResult.Abort;
                    }
                }
            }
            // When the position is not "SR", the result must be whole. 4.0 % 4 is 0, so 4 is kept.
            // 2.5 % 2 is 0.5, so -99 is used. For 0 or values under 1 the cast gives 0, the
            // remainder is NaN and -99 is used too. Serial positions are only rounded to 4 places.
            if (this.m_oPos.get("cPlausiKZ", true) != "SR")
            {
                if (this.Ausgeliefert % (int)this.Ausgeliefert == 0.0)
                {
                    this.Ausgeliefert = (int)this.Ausgeliefert;
                } else
                {
                    this.Ausgeliefert = -99.0;
                }
            } else {
                this.Ausgeliefert = Math.Round(this.Ausgeliefert, 4, MidpointRounding.AwayFromZero);
            }
            // When a batch or attribute position is also marked "SR", the row sum must equal the
            // number of chosen serials. Otherwise a message is shown and the dialog stays open.
            if ((this.m_oPos.getInt("kCharge", false) > 0 || this.m_oPos.getInt("kMerkmalWert", false) > 0) && this.m_oPos.get("cPlausiKZ", true) == "SR" && num5 != num6)
            {
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                var icon2 = MessageBoxIcon.Hand;
                cylatroMessageBox.Show("Die Anzahl der ausgewählten Artikel entspricht nicht der gewünschten.", buttons2, icon2, MessageBoxDefaultButton.Button1);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel always reports Abort with 0 shipped, whatever was picked.
        /// </summary>
        private void footerCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Ausgeliefert = 0.0;
            this.Close();
        }

        private void dataNL_AfterCylatroSubItemEndEditing(object c, cylatroSubItemEndEditingEventArgs e)
        {
            // Only the amount column (header ID 4) is handled here. Edits to other columns return
            // without any change.
            if (e.Header.HeaderID != 4)
            {
                return;
            }
            double result = 0.0;
            // Text that cannot be parsed leaves result at 0, which passes both range checks below.
            cylatroLocalizer.TryParseDouble(e.DisplayText, out result);
            // A single entry above the required amount or below zero is refused, and the edited
            // row is reset to 0 further down.
            if (result > this.m_dPosDBMenge)
            {
                e.Cancel = true;
            }
            if (result < 0.0)
            {
                e.Cancel = true;
            }
            if (!e.Cancel)
            {
                // Articles that cannot be split (cTeilbar not "Y", read from the component's
                // article or from the position) have the edited amount rounded to a whole number,
                // for example 2.6 to 3.
                if ((this.m_oStueck != null && this.m_oStueck.Artikel.cTeilbar != "Y") || (this.m_oStueck == null && this.m_oPos.get("cTeilbar", true) != "Y"))
                {
                    e.Object.set("fAnzahl", Math.Round(e.Object.getDouble("fAnzahl", false), 0, MidpointRounding.AwayFromZero));
                }
                result = 0.0;
                // Every row is clamped to between 0 and its usable stock, and the clamped amounts
                // are summed.
                foreach (cylatroWarenlagerausgang item in this.dataNL.DataObjectList)
                {
                    if (item.fAnzahl > item.getDouble("fBenutzeBestand", false))
                    {
                        item.fAnzahl = item.getDouble("fBenutzeBestand", false);
                    }
                    if (item.fAnzahl < 0.0)
                    {
                        item.fAnzahl = 0.0;
                    }
                    result += item.fAnzahl;
                }
                // If the clamped sum still exceeds the required amount, all rows are zeroed and
                // only the edited row gets the entered text back. For example, with 5 required,
                // rows at 3 and 2, and 4 typed into a third row, the rows end as 0, 0 and 4.
                if (result > this.m_dPosDBMenge)
                {
                    foreach (cylatroWarenlagerausgang item2 in this.dataNL.DataObjectList)
                    {
                        item2.fAnzahl = 0.0;
                    }
                    e.Object.set("fAnzahl", e.DisplayText);
                }
            } else
            {
                e.Object.set("fAnzahl", 0);
            }
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            // Remaining amounts are summed separately for rows with a serial and rows with an
            // attribute value, so a row with both counts in both totals. Rows with neither are
            // forced to 0.
            foreach (cylatroWarenlagerausgang item3 in this.dataNL.DataObjectList)
            {
                if (!string.IsNullOrEmpty(item3.get("cSeriennr", true)) || !string.IsNullOrEmpty(item3.get("cMerkmalWert", true)))
                {
                    if (!string.IsNullOrEmpty(item3.get("cSeriennr", true)))
                    {
                        num += item3.fAnzahl;
                    }
                    if (!string.IsNullOrEmpty(item3.get("cMerkmalWert", true)))
                    {
                        num2 += item3.fAnzahl;
                    }
                } else {
                    item3.fAnzahl = 0.0;
                }
            }
            num = Math.Round(num, 4, MidpointRounding.AwayFromZero);
            num2 = Math.Round(num2, 4, MidpointRounding.AwayFromZero);
            num3 = Math.Round(num3, 4, MidpointRounding.AwayFromZero);
            // Each label is refreshed only when the matching flag is set on the position or its
            // component, which keeps hidden labels untouched.
            if (this.m_oPos.getInt("kCharge", false) > 0 || (this.m_oStueck != null && this.m_oStueck.getInt("kCharge", false) > 0))
            {
                this.lblMengeOut.Text = string.Format(this.sBezeichnungAllgemeinLBNL, Math.Round(this.m_dPosDBMenge - num, 4, MidpointRounding.AwayFromZero));
            }
            if (this.m_oPos.getInt("kMerkmalWert", false) > 0 || (this.m_oStueck != null && this.m_oStueck.getInt("kMerkmalWert", false) > 0))
            {
                this.lblMengenMHDtext.Text = string.Format(this.sAusgangsbezeichnungAllgemeinLBNL, Math.Round(this.m_dPosDBMenge - num2, 4, MidpointRounding.AwayFromZero));
            }
            if (this.m_oPos.get("cPlausiKZ", true) == "SR" || (this.m_oStueck != null && this.m_oStueck.get("cPlausiKZ", true) == "SR"))
            {
                this.lblGesamtsumme.Text = string.Format(this.sRestBezeichnungNL, Math.Round(this.m_dPosDBMenge - num3, 4, MidpointRounding.AwayFromZero));
            }
            this.dataNL.refreshData(false);
        }

        /// <summary>
        /// Double-clicking an available row adds the row under the mouse to the chosen serials only
        /// while fewer are chosen than required. Contains prevents adding the same entry twice.
        /// </summary>
        private void dataVerfuegbar_MouseDoubleClick(object c, MouseEventArgs e)
        {
            if (this.oFreieMHDs.lObject.Count < this.m_dPosDBMenge)
            {
                var bririLia1 = (bririLia)this.dataVerfuegbar.GetObjectAt(e.X, e.Y);
                if (!this.oFreieMHDs.lObject.Contains(bririLia1))
                {
                    this.oFreieMHDs.Add(bririLia1);
                }
                this.dataMHDnoetig.setDataObjectList(this.oFreieMHDs, false);
                this.MHDFarbenSetzten();
            }
            // Runs even when nothing was added, so the remaining count is shown again after every
            // double-click.
            this.lblGesamtsumme.Text = string.Format(this.sRestBezeichnungNL, this.m_dPosDBMenge - this.oFreieMHDs.lObject.Count);
        }

        /// <summary>
        /// Sets the "Lager" member that the colour rule reads. Chosen placeholders get -1 and other
        /// chosen rows 0. An available row gets 1 when a chosen row has the same kLagerArtikel,
        /// else 0. The cost grows with the product of both list sizes.
        /// </summary>
        private void MHDFarbenSetzten()
        {
            foreach (bririLia item in this.dataMHDnoetig.DataObjectList)
            {
                if (item.cSeriennr == "?")
                {
                    item.addOrSetMember("Lager", "-1", SqlDbType.Int);
                    continue;
                }
                item.addOrSetMember("Lager", "0", SqlDbType.Int);
            }
            foreach (bririLia item2 in this.dataVerfuegbar.DataObjectList)
            {
                item2.addOrSetMember("Lager", "0", SqlDbType.Int);
                foreach (bririLia item3 in this.dataMHDnoetig.DataObjectList)
                {
                    if (item3.kLagerArtikel == item2.kLagerArtikel)
                    {
                        item2.addOrSetMember("Lager", "1", SqlDbType.Int);
                        break;
                    }
                }
            }
            // A chosen entry whose serial matches an available row from a different kLagerArtikel
            // is reset to "?" and gets Lagerbestand -1, so the same serial cannot stand for
            // another stock entry.
            foreach (bririLia item4 in this.dataMHDnoetig.DataObjectList)
            {
                foreach (bririLia item5 in this.dataVerfuegbar.DataObjectList)
                {
                    if (item4.cSeriennr == item5.cSeriennr && item4.kLagerArtikel != item5.kLagerArtikel)
                    {
                        item4.cSeriennr = "?";
                        item4.addOrSetMember("Lagerbestand", "-1", SqlDbType.Int);
                    }
                }
            }
            this.dataVerfuegbar.refreshData(false);
            this.dataMHDnoetig.refreshData(false);
        }

        /// <summary>
        /// Adds every known serial whose text contains the search text, as a substring, to the
        /// chosen list. Unlike the arrow button and the double-click, it does not check against the
        /// required count. An empty search returns at once.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tBoxLagerbestand.Text))
            {
                return;
            }
            foreach (bririLia lLLager in this.oMarkierteMHDS.lObject)
            {
                if (lLLager.cSeriennr.Contains(this.tBoxLagerbestand.Text))
                {
                    if (!this.oFreieMHDs.lObject.Contains(lLLager))
                    {
                        this.oFreieMHDs.Add(lLLager);
                    }
                    this.dataMHDnoetig.setDataObjectList(this.oFreieMHDs, false);
                    this.lblGesamtsumme.Text = string.Format(this.sRestBezeichnungNL, this.m_dPosDBMenge - this.oFreieMHDs.lObject.Count);
                }
            }
            // Clearing the box matters because Enter and then leaving the box both call this
            // method. The second call then finds the box empty and returns.
            this.tBoxLagerbestand.Text = "";
        }

        private void tBoxLagerbestand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                this.button2_Click(null, null);
            }
        }

        private void tBoxLagerbestand_Leave(object sender, EventArgs e)
        {
            this.button2_Click(null, null);
        }

        /// <summary>
        /// After a serial is typed into the chosen grid, a serial that another chosen entry from a
        /// different kLagerArtikel already holds is reset to "?".
        /// </summary>
        private void dataMHDnoetig_AfterCylatroSubItemEndEditing(object c, cylatroSubItemEndEditingEventArgs e)
        {
            foreach (bririLia oFreieMHD in this.oFreieMHDs)
            {
                if (oFreieMHD.kLagerArtikel != e.Object.getInt("kLagerArtikel", false) && oFreieMHD.cSeriennr == e.Object.get("cSeriennr", true))
                {
                    e.Object.set("cSeriennr", "?");
                    break;
                }
            }
            var bririLia1 = (bririLia)e.Object;
            // The typed serial is looked up for this kLagerArtikel, with single quotes doubled
            // inside the literal. When the looked-up value is not "?", a message is shown and the
            // entry is set back to "?".
            var text = DB.getScalar($"SELECT cSeriennr FROM tartikelseriennummer WHERE cSeriennr = '{bririLia1.cSeriennr?.Replace("'", "''")}' AND kArtikel = {bririLia1.kLagerArtikel}");
            if (text != "?")
            {
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                var icon2 = MessageBoxIcon.Hand;
                cylatroMessageBox.Show($"Die Seriennummer ({bririLia1.cSeriennr}) ist zu diesem Artikel nicht bekannt.", buttons2, icon2, MessageBoxDefaultButton.Button1);
                bririLia1.cSeriennr = "?";
            }
            this.MHDFarbenSetzten();
            this.dataMHDnoetig.refreshData(false);
        }

        /// <summary>
        /// Removes the first selected chosen entry from oFreieMHDs, rebinds the grid and updates
        /// the colours and the remaining count. With nothing selected, nothing happens.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (this.dataMHDnoetig.SelectedIndices.Count > 0)
            {
                var bririLia1 = (bririLia)this.dataMHDnoetig.GetObjectAt(this.dataMHDnoetig.SelectedIndices[0]);
                this.oFreieMHDs.lObject.Remove(bririLia1);
                this.dataMHDnoetig.setDataObjectList(this.oFreieMHDs, false);
                this.MHDFarbenSetzten();
                this.lblGesamtsumme.Text = string.Format(this.sRestBezeichnungNL, this.m_dPosDBMenge - this.oFreieMHDs.lObject.Count);
            }
        }

        /// <summary>
        /// Moves the first selected available serial into the chosen list, under the same cap and
        /// duplicate check as the double-click.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (this.dataVerfuegbar.SelectedIndices.Count > 0 && this.oFreieMHDs.lObject.Count < this.m_dPosDBMenge)
            {
                var bririLia1 = (bririLia)this.dataVerfuegbar.GetObjectAt(this.dataVerfuegbar.SelectedIndices[0]);
                if (!this.oFreieMHDs.lObject.Contains(bririLia1))
                {
                    this.oFreieMHDs.Add(bririLia1);
                }
                this.dataMHDnoetig.setDataObjectList(this.oFreieMHDs, false);
                this.MHDFarbenSetzten();
                this.lblGesamtsumme.Text = string.Format(this.sRestBezeichnungNL, this.m_dPosDBMenge - this.oFreieMHDs.lObject.Count);
            }
        }

        /// <summary>
        /// Runs once the form is visible. It rebinds the chosen grid to oFreieMHDs, which picks up
        /// a list assigned through SerienNummernAusgewählt after construction, and then recomputes
        /// every remaining-amount label.
        /// </summary>
        private void LieferscheinGuiMHD_Charge_SR_Shown(object c, EventArgs e)
        {
            this.dataMHDnoetig.setDataObjectList(this.oFreieMHDs, false);
            this.lblGesamtsumme.Text = string.Format(this.sRestBezeichnungNL, this.m_dPosDBMenge - this.oFreieMHDs.lObject.Count);
            double num = 0.0;
            double num2 = 0.0;
            foreach (cylatroWarenlagerausgang item in this.dataNL.DataObjectList)
            {
                // Unlike the edit handler, a row that has both a serial and an attribute value
                // counts only toward the serial total here. Rows with neither are forced to 0.
                if (!string.IsNullOrEmpty(item.get("cSeriennr", true)) || !string.IsNullOrEmpty(item.get("cMerkmalWert", true)))
                {
                    if (!string.IsNullOrEmpty(item.get("cSeriennr", true)))
                    {
                        num += item.fAnzahl;
                    } else if (!string.IsNullOrEmpty(item.get("cMerkmalWert", true)))
                    {
                        num2 += item.fAnzahl;
                    }
                } else {
                    item.fAnzahl = 0.0;
                }
            }
            num2 = Math.Round(num2, 4, MidpointRounding.AwayFromZero);
            num = Math.Round(num, 4, MidpointRounding.AwayFromZero);
            if (this.m_oPos.getInt("kCharge", false) > 0 || (this.m_oStueck != null && this.m_oStueck.getInt("kCharge", false) > 0))
            {
                this.lblMengeOut.Text = string.Format(this.sBezeichnungAllgemeinLBNL, this.m_dPosDBMenge - num);
            }
            if (this.m_oPos.getInt("kMerkmalWert", false) > 0 || (this.m_oStueck != null && this.m_oStueck.getInt("kMerkmalWert", false) > 0))
            {
                this.lblMengenMHDtext.Text = string.Format(this.sAusgangsbezeichnungAllgemeinLBNL, this.m_dPosDBMenge - num2);
            }
            // Colours are applied last, after the chosen grid has been rebound, so they reflect
            // the list actually shown.
            this.MHDFarbenSetzten();
        }
    }
}
