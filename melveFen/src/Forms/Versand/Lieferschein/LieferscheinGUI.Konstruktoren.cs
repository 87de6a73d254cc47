/*
 * Sets up the delivery-note dialog in two modes and keeps its controls in step with user edits.
 * One constructor builds a new delivery note from an order key through createNewFromOrder, fills
 * the open and delivered position lists, and then enables or locks the invoice, form, warehouse
 * and tracking controls to match the loaded note. The other loads an existing note by its key,
 * shows its earlier positions with display columns, and locks fields that are not editable in that
 * mode. Both first call the parameterless constructor and finish with PLugVersandlandInit and
 * UpdateControlStates. The event handlers react to the checkboxes, and the sub-item edit handler
 * recalculates delivery quantities after a quantity or warehouse cell changes, using the shared
 * oLieferschein, oSpeicherMHD and per-order-position dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinGUI : cylatroForm
    {
        #region Constructors

        /// <summary>
        /// Erstellt ein neues Objekt von Typ <see cref="LieferscheinGUI"/>.
        /// </summary>
        /// <param name="kBestellung">Der Primärschlüssel der Bestellung.</param>
        /// <param name="kWarenLager">Der Primärschlüssel des Warenlagers.</param>
        public LieferscheinGUI(long kBestellung, int kWarenLager = 0) : this()
        {
            // A new note loses only the per-country tracking tab; the edit constructor removes the
            // fulfillment and warehouse selection tabs instead.
            this.tbcGUI.TabPages.Remove( this.paLaenderTracking );

            // A preset warehouse that uses storage-location management is dropped: kWarenLager
            // becomes 0, so createNewFromOrder gets no preset and the preset loop further down is
            // skipped, e.g. 3 with nLagerplatzVerwaltung 1 becomes 0.
            if (kWarenLager > 0)
            {
                var warenlager = new cylatroWarenlager(kWarenLager);
                if (warenlager.nLagerplatzVerwaltung > 0) kWarenLager = 0;
            }
            // createNewFromOrder must run before the list views are bound, because it fills
            // PositionenOffen and PositionenGeliefert.
            this.oLieferschein.createNewFromOrder(kBestellung, this.WarenLagerAusgang, kWarenLager);

            this.lvOffeneAuftragsPos.setDataObjectList( this.oLieferschein.PositionenOffen, false );
            this.jlvExportedPositions.setDataObjectList(this.oLieferschein.PositionenGeliefert, false);

            // The order is loaded separately here and used only at the end to check whether it
            // already has an invoice.
            var bestellung = new cylatroBestellung( kBestellung );

            string strObjectName = null, strObjectDescription = null;

            // FillGUIElements hands back name and description through the ref parameters, which
            // both start as null.
            this.oLieferschein.FillGUIElements( ref strObjectName, ref strObjectDescription );
            this.txtName.Text = strObjectName;

            // #619 - Bezug von Verkaufsauftrag auf Lieferschein
            if (!String.IsNullOrEmpty(this.oLieferschein.Auftrag.get("cAuftragsnummer", true)))
            {
                // The order number is kept as the source reference, and label12 is shown only when
                // the order carries one.
                strErstellenVon = this.oLieferschein.Auftrag.get("cAuftragsnummer", true);
                label12.Visible = true;
            }

            this.txtName.Description = strObjectDescription;

            // Splitting into a new note by warehouse is offered only when more than one warehouse
            // is selected, and the box is forced unchecked whenever it is disabled.
            this.chkMehrereWarenlagerInNeuemLieferschein.Enabled = this.oLieferschein.MehrereWarenLagerAusgewaehlt;

            if (!this.chkMehrereWarenlagerInNeuemLieferschein.Enabled)
                this.chkMehrereWarenlagerInNeuemLieferschein.Checked = false;

            this.berpruefePositionenAufMHD();

            // With no open positions there is nothing to deliver, so the create button stays
            // disabled.
            if (this.oLieferschein.PositionenOffen.lObject.Count == 0) this.btnLieferscheinAnlegen.Enabled = false;

            // An invoice that already exists switches off and locks the option to create another
            // one.
            if (this.oLieferschein.RechnungVorhanden)
            {
                this.chkRechnungErzeugen.Checked = false;
                this.chkRechnungErzeugen.Enabled = false;
            }

            this.InitializeGui();

            // Each open position whose cSeriennummern value reads as 0 or less gets its
            // best-before and batch details prepared with its quantity and main warehouse
            // position.
            foreach (var oLfsPos in this.oLieferschein.PositionenOffen)
            {
                    if (oLfsPos.getInt("cSeriennummern") <= 0)
                   {

                        oSpeicherMHD.GetDetails(
                            oLfsPos.getInt64("oSpeicherMHD"), oLfsPos.fAnzahl,
                            oLfsPos.getInt("MainWarenLagerPos"), 0, true, false);
                    }
            }

            // A preset warehouse that survived becomes MainWarenLagerPos on every open position,
            // after which delivery quantities are recalculated for it and the list is rebound.
            if (kWarenLager > 0)
            {
                foreach (var oLfsPos in this.oLieferschein.PositionenOffen)
                {
                    oLfsPos.set("MainWarenLagerPos", kWarenLager);
                }

                this.oLieferschein.berechneAuslieferungsmenge();
                this.lvOffeneAuftragsPos.setDataObjectList(this.oLieferschein.PositionenOffen, false);
            }
            this.lvOffeneAuftragsPos.setDataObjectList( this.oLieferschein.PositionenOffen, false );

            // The carrier preselected in the tracking combo is the order's kLogistik, falling back
            // to the shipping method's kLogistik when the order's value is 0 or less.
            if (this.oLieferschein.Auftrag.kLogistik > 0)
                this.cbxTrackingVersandUnternehmen.SelectByValue(this.oLieferschein.Auftrag.kLogistik);
            else
                this.cbxTrackingVersandUnternehmen.SelectByValue(this.oLieferschein.Auftrag.Versandart.kLogistik);

            this.PLugVersandlandInit();

            // For an already invoiced order, each form dropdown and its print checkbox are enabled
            // only if GetFormulare3 (delivery note pair) or GetFormulare1 (invoice pair) returns
            // an entry with nPlugin 0 and empty cPlugin; a null list yields false.
            if (bestellung.tRechnung_kRechnung > 0)
            {
                this.chkRechnungErzeugen.Enabled = false;
                this.chkRechnungErzeugen.Checked = false;

                this.cbxLieferscheinFormular.Enabled = this.chkLieferscheinFormularDrucken.Enabled =
                    this.GetFormulare3()?.Any( a => a.nPlugin == 0 && a.cPlugin == "" ) ?? false;
                this.cbxRechnungsFormular.Enabled = this.chkRechnungFormularDrucken.Enabled =
                    this.GetFormulare1()?.Any( a => a.nPlugin == 0 && a.cPlugin == "" ) ?? false;
            }

            // UpdateControlStates runs last so it sees every state set above.
            this.UpdateControlStates();

        }

        /// <summary>
        /// Erstellt ein neues Objekt von Typ <see cref="LieferscheinGUI"/>.
        /// </summary>
        public LieferscheinGUI(int kLieferschein) : this()
        {
           this.tbcGUI.TabPages.Remove( this.paFullfillment );
           this.tbcGUI.TabPages.Remove( this.paWarenlagerauswahl );

            // The note has to be loaded from the database before its positions can be fetched for
            // it.
            this.oLieferschein.fillFromDB(kLieferschein);

            this.oLieferschein.holePositionenFuerLieferscheinGUImitExistierendemLieferschein();

            // Each earlier position gets string copies of its order position data and article
            // stock as VarChar members, which jlvPositionenAlt shows as columns; numbers are
            // converted with ToString.
            foreach (var lfsPos in this.oLieferschein.PositionenAlt)
            {
                lfsPos.addOrSetMember("columnArtikelnummer",    lfsPos.Auftragsposition.cArtNr,         SqlDbType.VarChar);
                lfsPos.addOrSetMember("columnBezeichnung",      lfsPos.Auftragsposition.Bezeichnung,       SqlDbType.VarChar);
                lfsPos.addOrSetMember("columnOffeneMenge",      lfsPos.Auftragsposition.MengeOffen.ToString(), SqlDbType.VarChar);
                lfsPos.addOrSetMember("columnGelieferteMenge",  lfsPos.Auftragsposition.GelieferteMenge.ToString(), SqlDbType.VarChar);
                lfsPos.addOrSetMember("columnGesamtLagerbestand", lfsPos.Artikel.LagerbestandEx.fLagerbestand.ToString(), SqlDbType.VarChar );
                lfsPos.addOrSetMember("columnKommisionieranweisung", lfsPos.Auftragsposition.cHinweis, SqlDbType.VarChar);
                lfsPos.addOrSetMember("columnReservierter", lfsPos.Artikel.LagerbestandEx.fReserviert.ToString(), SqlDbType.VarChar);
            }

            this.jlvPositionenAlt.setDataObjectList( this.oLieferschein.PositionenAlt, false );

            string strObjectName = null, strObjectDescription = null;

            this.oLieferschein.FillGUIElements( ref strObjectName, ref strObjectDescription );
            // Only in edit mode is the » character stripped from the displayed name.
            this.txtName.Text = strObjectName.Replace( "»" , "" );

            // The create button becomes "Berechnen", with & marking B as its keyboard mnemonic.
            this.btnLieferscheinAnlegen.Text = "&Berechnen";

            // Splitting, udmLs, Aufknuepfen and the return-note hint are locked for an existing
            // note, and m_bIsEditing marks the form as editing.
            this.chkMehrereWarenlagerInNeuemLieferschein.Enabled = false;
            this.udmLs.Enabled = false;
            this.chkAufknuepfen.Enabled = false;
            this.txtRetourenAvisHinweis.Enabled = false;

            this.m_bIsEditing = true;

            
            // Here the invoice check reads the order attached to the loaded note rather than a
            // separately loaded order.
            if (this.oLieferschein.Auftrag.tRechnung_kRechnung > 0)
            {
                this.chkRechnungErzeugen.Enabled = false;
                this.chkRechnungErzeugen.Checked = false;


                this.cbxLieferscheinFormular.Enabled = this.chkLieferscheinFormularDrucken.Enabled =
                    this.GetFormulare3()?.Any(a => a.nPlugin == 0 && a.cPlugin == "") ?? false;
                this.cbxRechnungsFormular.Enabled = this.chkRechnungFormularDrucken.Enabled =
                    this.GetFormulare1()?.Any(a => a.nPlugin == 0 && a.cPlugin == "") ?? false;
            }

            // Tracking entries are read from llieferscheintracking rows for this note's
            // kLieferschein and bound to the image combo.
            this.oVersandList.fillListFromDB("WHERE llieferscheintracking.kLieferschein = " + this.oLieferschein.kLieferschein + "", true);
            this.logistikVersandImageComboBox.setDataObjectList( this.oVersandList, false );

            // Adding and removing tracking numbers starts disabled; when tracking entries already
            // exist, the use-tracking box is checked and locked.
            this.btnAddTrackingNumber.Enabled   = false;
            this.btnRemoveTrackingNumber.Enabled= false;

            if (this.oVersandList.lObject.Count > 0)
            {
                this.chkUseLieferschein.Checked = true;
                this.chkUseLieferschein.Enabled = false;
            }

            if (this.oLieferschein.RechnungVorhanden)
            {
                this.chkRechnungErzeugen.Checked = false;
                this.chkRechnungErzeugen.Enabled = false;
            }

            // The extra form selector is hidden in edit mode.
            this.lblLfsFormular.Visible = false;
            this.cbxLfsFormular.Visible = false;

            // A stored hint prefills the inlay text; a null or empty hint leaves the control as it
            // was.
            if (!String.IsNullOrEmpty(this.oLieferschein.cHinweis))
            {
                this.txtInlayText.Text = this.oLieferschein.cHinweis;
            }

            this.PLugVersandlandInit();

            this.UpdateControlStates();

        }

        #endregion

        #region Events

        /// <summary>
        /// Closing with Abort means the closing handler skips OnDialogOk.
        /// </summary>
        private void jBtnCanel_Click(object c, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void chkRechnungErzeugen_CheckedChanged(object c, EventArgs e)
        {
            // The chained assignment sets all four form controls to the invoice checkbox state and
            // uses that value as the condition; when checked, each pair is narrowed to whether its
            // form list has an entry with nPlugin 0 and empty cPlugin.
            if ((this.cbxRechnungsFormular.Enabled = this.cbxLieferscheinFormular.Enabled = this.chkLieferscheinFormularDrucken.Enabled = this.chkRechnungFormularDrucken.Enabled = this.chkRechnungErzeugen.Checked))
            {
                this.cbxLieferscheinFormular.Enabled = this.chkLieferscheinFormularDrucken.Enabled = this.GetFormulare3()?.Any( a => a.nPlugin == 0 && a.cPlugin == "" ) ?? false;
                this.cbxRechnungsFormular.Enabled = this.chkRechnungFormularDrucken.Enabled = this.GetFormulare1()?.Any( a => a.nPlugin == 0 && a.cPlugin == "" ) ?? false;
            }

            this.UpdateControlStates();

            // Applied after UpdateControlStates so a missing invoice print permission overrides
            // whatever that call enabled.
            if (!this.m_bRechnungDruckErlaubt) this.chkRechnungFormularDrucken.Enabled = false;
        }

        private void chkEndkundendatenUebergeben_CheckedChanged(object c, EventArgs e)
        {
            this.grpKundendatenFuerEndkunde.Enabled = this.pnlEndkundendaten.Enabled = this.chkEndkundendatenUebergeben.Checked;
        }

        private void chkUseTrackingData_CheckedChanged(object c, EventArgs e)
        {
            // All tracking-entry controls follow chkUseLieferschein.
            this.chkAddTrackingNumberToDelNote.Enabled = this.cbxTrackingVersandUnternehmen.Enabled = this.txtTrackingNummer.Enabled = this.cbxKundenNummer.Enabled = this.btnAddTrackingNumber.Enabled = this.btnRemoveTrackingNumber.Enabled = this.chkUseLieferschein.Checked;

            // Turning tracking off restores the tracking and customer number fields to their
            // initial values, clears the add-to-note flag and binds a new empty oVersandList,
            // dropping previously entered entries.
            if (!this.chkUseLieferschein.Checked)
            { this.txtTrackingNummer.Text = txtTrackingNummer.initialValue; this.cbxKundenNummer.Text = this.cbxKundenNummer.initialValue; this.chkAddTrackingNumberToDelNote.Checked = false; this.oVersandList = new cylatroVersandList(); this.logistikVersandImageComboBox.setDataObjectList(this.oVersandList, false); }

            this.TrackingTableGroupBox.Enabled = this.chkUseLieferschein.Checked;
            this.pnlEndkundendaten.Enabled = this.chkEndkundendatenUebergeben.Checked;

            // The end-customer group is usable only while tracking is off, while its panel still
            // follows chkEndkundendatenUebergeben.
            this.grpKundendatenFuerEndkunde.Enabled = !this.chkUseLieferschein.Checked;
            if (this.chkUseLieferschein.Checked)
            {
                this.txtTrackingNummer.Focus();
            }
        }

        /// <summary>
        /// OnDialogOk runs for every close that carries DialogResult.OK, whatever triggered the
        /// close.
        /// </summary>
        private void frm_lieferschein_FormClosing(object c, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                this.OnDialogOk();
            }
        }

        #region Register Control Events

        private void tle_ChilderListView1_SubItemEndEditing(object ic, cylatroSubItemEndEditingEventArgs ie)
        {
            // The edited row object is cast with as, so anything other than a delivery-note
            // position gives null.
            var item = ie.Object as cylatroLieferscheinpos;

            //check ob menge für die position ausreicht
            #region Lieferscheingroesse
            if (ie.Header.HeaderID == 5)
            {
                // For AK02 positions the quantity is recalculated only when the text does not
                // parse or lies outside 0 to fMaxQty, e.g. with fMaxQty 4 an entry of 5 is
                // recalculated and 3 is kept; other types are always recalculated.
                if (item.get( "POS_TYPE", true) == "AK02")
                {
                    var wert=0.0;
                    if (cylatroLocalizer.TryParseDouble(ie.DisplayText, out wert))
                    {
                        if(wert < 0 || wert > item.getDouble("fMaxQty") )
                        {
                            this.oLieferschein.berechneAuslieferungsmenge(item, true);
                            this.lvOffeneAuftragsPos.setDataObjectList(this.oLieferschein.PositionenOffen, false);


                        }
                    }
                    else
                    {
                        this.oLieferschein.berechneAuslieferungsmenge(item, true);
                        this.lvOffeneAuftragsPos.setDataObjectList(this.oLieferschein.PositionenOffen, false);

                    }
                }
                else
                {
                    this.oLieferschein.berechneAuslieferungsmenge(item, true);
                    this.lvOffeneAuftragsPos.setDataObjectList(this.oLieferschein.PositionenOffen, false);

                }

                // For best-before or batch positions the details take the new quantity, the
                // warehouse list is rebuilt up to fMaxQty, and fAnzahl becomes the sum of the
                // detail quantities when it differs, e.g. entry 5 with details 2 and 1 gives 3 and
                // another recalculation.
                if (item.getInt("nIstMHD") == 1 || item.getInt("nIstCHARGE") == 1)
                {
                    oSpeicherMHD.DetailMengeChanged(item.getInt64("oSpeicherMHD"), item.fAnzahl, item.getInt("MainWarenLagerPos"), item);
                    this.MehrereWarenlagerauswahl.setDataObjectList(oSpeicherMHD.GetDetails(item.getInt64("oSpeicherMHD"), item.getDouble("fMaxQty"), item.getInt("MainWarenLagerPos"), 0, false, false), false);

                    var d = 0.0;
                    foreach (cylatroWarenlagerausgang obj in this.MehrereWarenlagerauswahl.DataObjectList)
                        d += obj.fAnzahl; 
                    if (item.fAnzahl != d)
                    {
                        item.fAnzahl = d;
                        this.oLieferschein.berechneAuslieferungsmenge(item, true);
                        this.lvOffeneAuftragsPos.setDataObjectList(this.oLieferschein.PositionenOffen, false);
                    }

                    // The edited row is selected again after the list has been rebound.
                    ie.Item.Selected = true;
                }
            }
            #endregion
            #region Warenlagerauswahl
            else if (ie.Header.HeaderID == 7)
            {

                // Column 7 holds the warehouse key; text that does not parse stores 0, and a key
                // with no match in WarenLagerAusgang returns early, skipping the control update
                // and refresh below.
                int lagerID = 0;
                int.TryParse(ie.DisplayText, out lagerID);
                item.set("kWarenlager",lagerID);

                cylatroWarenlager oWarenlager = null;
                foreach (cylatroWarenlager warenlager in this.WarenLagerAusgang)
                {
                    if (warenlager.kWarenLager == lagerID)
                    {
                        oWarenlager = warenlager;
                        break;
                    }
                }

                if (oWarenlager == null)
                    return;

                // Non-fulfillment warehouses use the normal recalculation; for fulfillment ones
                // the article's stock in that warehouse is loaded, and the quantity becomes the
                // smaller of fFulfillmentMaxQty and fMaxQty, e.g. 2 and 5 give 2, or 0 when
                // negative or bWarenkorbMHD is set.
                if(oWarenlager.nFulfillment == 0)
                {
                this.oLieferschein.berechneAuslieferungsmenge(item, false);
                } else {

                    prireTec.classes.solsaTec.cylatroVlagerbestandprolager lagerBestand = new prireTec.classes.solsaTec.cylatroVlagerbestandprolager();
                    lagerBestand.fillFromDB(String.Format("WHERE tvlagerbestandprolager.kArtikel = {1} AND tvlagerbestandprolager.kWarenlager = {0}", oWarenlager.kWarenLager, item.getInt("kArtikel")), true);

                    item.set("Lagerartikel_fZulauf", lagerBestand.get("fZulauf", true));
                    item.set("Lagerartikel_fAusgelagert", lagerBestand.get("fAuslagerung", true));

                    if (item.getDouble("fFulfillmentMaxQty") < item.getDouble("fMaxQty"))
                        item.fAnzahl = item.getDouble("fFulfillmentMaxQty");
                    else
                        item.fAnzahl = item.getDouble("fMaxQty");

                    if (item.fAnzahl < 0 || item.getInt("bWarenkorbMHD")>0)
                        item.fAnzahl = 0;
                }

                this.lvOffeneAuftragsPos.setDataObjectList(this.oLieferschein.PositionenOffen, false);

                // udmLs is usable only when the note counts as a fulfillment note for the outgoing
                // warehouses.
                this.udmLs.Enabled = this.oLieferschein.isFullfillmentLieferschein(this.WarenLagerAusgang);
                chkMehrereWarenlagerInNeuemLieferschein.Enabled = this.oLieferschein.MehrereWarenLagerAusgewaehlt;
                if (!this.chkMehrereWarenlagerInNeuemLieferschein.Enabled)
                    this.chkMehrereWarenlagerInNeuemLieferschein.Checked = false;

                // A warehouse change discards this order position's serial numbers, stock-outs,
                // best-before details and serial basket, so selections from the previous warehouse
                // are not carried over.
                this.LieferscheinSeriennummern[item.kBestellPos] = new bririLiaList();
                this.LieferscheinWarenLagerAusgaenge[item.kBestellPos] = new cylatroWarenlagerausgangList();

                oSpeicherMHD.DeleteDetails(item.getInt("kBestellPos"));
                prireTec.classes.solsaTec.oLieferscheinSeriennummern.ClearWarenkorb( item );

                // After re-enabling the split option, open positions are scanned; the first one
                // stored on a fulfillment warehouse forces splitting on, locks it and ends the
                // scan.
                this.chkMehrereWarenlagerInNeuemLieferschein.Enabled = true;
                foreach (cylatroLieferscheinpos lfsPos in this.oLieferschein.PositionenOffen)
                {

                    foreach (cylatroWarenlager warenlager in this.WarenLagerAusgang)
                    {
                        if (warenlager.kWarenLager == lfsPos.getInt("kWarenlager"))
                        {
                            if (warenlager.nFulfillment > 0)
                            {
                                this.chkMehrereWarenlagerInNeuemLieferschein.Checked = true;
                                this.chkMehrereWarenlagerInNeuemLieferschein.Enabled = false;
                            }
                            break;
                        }
                    }

                    if (!this.chkMehrereWarenlagerInNeuemLieferschein.Enabled)
                        break;

                }

            }
            #endregion

            // Control states are refreshed after either column branch has changed the positions.
            this.UpdateControlStates();


            // Hints that cannot be shown are also unchecked, so a disabled box never stays
            // checked.
            if (!this.chkHinweiseAnzeigen.Enabled) this.chkHinweiseAnzeigen.Checked = false;

            this.lvOffeneAuftragsPos.refreshData(false);

        }

        #endregion

        #endregion
    }
}
