/*
 * Builds the column headers for the transfer overview lists, chooses which hidden key columns each
 * list view loads, and turns row selections and button clicks into fired actions. A selection
 * change in UmlagerungUebersichtListView fires ActionCurrentParentItemChanged, sets which buttons
 * are enabled and passes the row to Model.RefreshCustomSql. The model's filter and parent-item
 * actions then call back into RefreshVisibleData and RefreshChildDetailDataList. The Request
 * methods read keys from the selected rows with GetInt32OrDefault, fire one action per usable row
 * and then reload the list. RegisterModelEvents and UnregisterModelEvents must be called in pairs
 * on the same model.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.cylatroListViewEx;

using melveFen.Forms.Umlagerung.Resources;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Models.MVCModels.Umlagerung;
using melveFen.Properties;

using privaNix;

using prireTec;
using prireTec.classes.solsaTec;

using cylatroDbNamings;

using CYLATRO;
using CYLATRO.Ausgabe.Elemente;
using melveFen.Classes.Ausgabe.Elemente;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Login.Contracts;
using CYLATRO.Wawi.Workflows.Core.Contracts;

using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

#endregion

namespace melveFen.Forms.Umlagerung.Uebersicht
{
    public partial class UmlagerungDataListView : privaNix.cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Builds six columns for the Streckenlager article list. Each header gets an id, a
        /// position taken from colHeader.Count before the add (so 0 to 5 in add order), a caption
        /// and the SQL expression the list selects.
        /// </summary>
        private List<cylatroListViewExHeader> CreateStreckenlagerArtikelPositionenListViewHeader()
        {
            List<cylatroListViewExHeader> colHeader = new List<cylatroListViewExHeader>();
            colHeader.Add(new cylatroListViewExHeader(1, colHeader.Count, Properties.Resources.HeaderNameUmlagerung, "tAuftrag.cAuftragsNr") { Size = 154 });
            colHeader.Add(new cylatroListViewExHeader(2, colHeader.Count, Properties.Resources.HeaderNameZiellager, "tWarenlager.cName as Warenlagername") { Size = 157 });
            colHeader.Add(new cylatroListViewExHeader(3, colHeader.Count, Properties.Resources.HeaderNameStatus, "tUmlagerung.nStatus") { Size = 140 });
            // The status column holds the raw nStatus integer. This loop maps each
            // UmlagerungStatus value, written as an invariant-culture integer string such as "2",
            // to its text from StatusList. It must follow the status header directly, because it
            // writes to whichever header is currently last.
            foreach (KeyValuePair<cylatroUmlagerungBase.UmlagerungStatus, string> sF in cylatroUmlagerung.StatusList)
            {
                colHeader[colHeader.Count - 1].ValueMappings.pushValue(((int)sF.Key).ToString(CultureInfo.InvariantCulture), sF.Value);
            } 
              
            // The quantity is typed as double and rounded to two places for display, so a stored
            // 3.456 shows as 3.46.
            colHeader.Add(new cylatroListViewExHeader(4, colHeader.Count, Properties.Resources.HeaderNameMenge, "InStreckenLager.ArtikelMengeInStreckenLager") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2, Size = 102 });
            // Counts the days since the shipment was created, or since the order was created when
            // there is no shipment. For example, an order created 10 days ago with no tVersand row
            // gives 10. Because the expression uses MAX, the header is flagged with
            // SqlAggregation. It is added before the id-5 header, so the Anmerkung column comes
            // last on screen; display order follows the add order, not the id.
            colHeader.Add(new cylatroListViewExHeader(6, colHeader.Count, Properties.Resources.HeaderNameVersendet, "MAX( CASE WHEN tVersand.dErstellt IS NULL THEN DATEDIFF ( day , tAuftrag.dErstellt, GETDATE()) ELSE DATEDIFF ( day , tVersand.dErstellt, GETDATE()) END) AS Unterwegsseit") { SqlAggregation = true, Size = 170 });   
            colHeader.Add(new cylatroListViewExHeader(5, colHeader.Count, Properties.Resources.HeaderNameAnmerkung, "tAuftragText.cAnmerkung") { Size = 487 });

            return colHeader;
        }

        /// <summary>
        /// Builds three columns for the pick list view. The warehouse and status columns keep the
        /// control's default width because no Size is set.
        /// </summary>
        private List<cylatroListViewExHeader> CreatePicklistenListViewHeader()
        {
            List<cylatroListViewExHeader> colHeader = new List<cylatroListViewExHeader>();
            colHeader.Add(new cylatroListViewExHeader(1, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatePicklistenListViewHeader_Pickliste, "tPickliste.cPicklisteNr") { Size = 200 });
            colHeader.Add(new cylatroListViewExHeader(2, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatePicklistenListViewHeader_Warenlager, "tWarenlager.cName"));
            colHeader.Add(new cylatroListViewExHeader(3, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatePicklistenListViewHeader_Status, "tPickliste.nStatus"));
            // Maps each pick list status enum value, as an invariant integer string, to its
            // display text on the status column that was just added.
            foreach (KeyValuePair<cylatroPicklistestatusBase.Status, string> sF in cylatroPicklistestatus.dctStatus)
            {
                colHeader[colHeader.Count - 1].ValueMappings.pushValue(((int)sF.Key).ToString(CultureInfo.InvariantCulture), sF.Value);
            }

            return colHeader;
        }

        /// <summary>
        /// Builds six columns for pick list positions. The quantity column is a SUM over
        /// tPicklistePos.fAnzahl, so it is flagged with SqlAggregation and rounded to two decimals.
        /// </summary>
        private List<cylatroListViewExHeader> CreatPicklistenlPositionenListViewHeader()
        {
            List<cylatroListViewExHeader> colHeader = new List<cylatroListViewExHeader>();
            colHeader.Add(new cylatroListViewExHeader(1, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatPicklistenlPositionenListViewHeader_Artikel_Nr, "tArtikel.cArtNr") { Size = 170 });
            colHeader.Add(new cylatroListViewExHeader(2, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatPicklistenlPositionenListViewHeader_Bestell_Nr, "tAuftrag.cAuftragsNr") { Size = 170 });
            colHeader.Add(new cylatroListViewExHeader(3, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatPicklistenlPositionenListViewHeader_Lieferschein_Nr, "tLieferschein.cLieferscheinNr") { Size = 180 });
            colHeader.Add(new cylatroListViewExHeader(4, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatPicklistenlPositionenListViewHeader_Anzahl, "SUM(tPicklistePos.fAnzahl) AS fAnzahl") { SqlAggregation = true, PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2, Size = 100 });   
            colHeader.Add(new cylatroListViewExHeader(5, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatPicklistenlPositionenListViewHeader_Pickliste, "tPickliste.cPicklisteNr") { Size = 130 });
            colHeader.Add(new cylatroListViewExHeader(6, colHeader.Count, UmlagerungenResources.UmlagerungDataListView_CreatPicklistenlPositionenListViewHeader_Status, "tPicklistePos.nStatus") { Size = 120 });
            // Maps the position status values onto the last header, which is the
            // tPicklistePos.nStatus column added just above.
            foreach (KeyValuePair<cylatroPicklisteposstatusBase.Status, string> sF in cylatroPicklisteposstatus.dctStatus)
            {
                colHeader[colHeader.Count - 1].ValueMappings.pushValue(((int)sF.Key).ToString(CultureInfo.InvariantCulture), sF.Value);
            }

            return colHeader;
        }

        /// <summary>
        /// Overfill names columns that are loaded into each row without being shown. Later code
        /// reads them from the selected row, for example kArtikel and kStreckenLager in
        /// RequestKorrekturbuchungSelected. The list is cleared first so keys from an earlier mode
        /// do not carry over.
        /// </summary>
        private void SetStreckenlagerArtikelListViewOverfill(cylatroListViewEx oListView)
        {
            oListView.SQLOverFill.Clear();
            oListView.SQLOverFill.Add("kStreckenLager");
            oListView.SQLOverFill.Add("kArtikel");
            oListView.SQLOverFill.Add("ErstelltAm");
            oListView.SQLOverFill.Add("kUser");

            this.UmlagerungPositionenListView.SQLOverFill.Clear(); // clear all because switching between AusgehendenUm.[AufPickliste/AlleAnzeigen/...] where this overfill is needed and EingehendeUm.Positionen
        }

        /// <summary>
        /// Loads kUmlagerung, the article key and kLieferantenBestellung into the positions list.
        /// RequestKorrekturbuchungSelectedPos reads all three: a positive kLieferantenBestellung
        /// blocks the booking, and kUmlagerung and kArtikel form the fired tuple.
        /// </summary>
        private void SetStreckenlagerPosArtikelListViewOverfill()
        {
            this.UmlagerungPositionenListView.SQLOverFill.Clear();
            this.UmlagerungPositionenListView.SQLOverFill.Add("kUmlagerung");
            this.UmlagerungPositionenListView.SQLOverFill.Add(TableHandler.Table.tAuftragPosition.kArtikel.FullQualifiedName);
            this.UmlagerungPositionenListView.SQLOverFill.Add("kLieferantenBestellung");
        }

        /// <summary>
        /// Outgoing positions load only the article key, which RequestArtikelOeffnen reads to open
        /// the article.
        /// </summary>
        private void SetAusgehendeUmlagerungPositionenListViewOverfill()
        {
            this.UmlagerungPositionenListView.SQLOverFill.Clear();
            this.UmlagerungPositionenListView.SQLOverFill.Add(TableHandler.Table.tArtikel.kArtikel.FullQualifiedName);
        }

        /// <summary>
        /// Incoming positions need the same single article key as outgoing ones. Clearing first
        /// drops the Streckenlager keys set by SetStreckenlagerPosArtikelListViewOverfill.
        /// </summary>
        private void SetEingehendeUmlagerungPositionenListViewOverfill()
        {
            this.UmlagerungPositionenListView.SQLOverFill.Clear();
            this.UmlagerungPositionenListView.SQLOverFill.Add(TableHandler.Table.tArtikel.kArtikel.FullQualifiedName);
        }

        /// <summary>
        /// Pick list positions also carry only the article key, so a selected position can open its
        /// article.
        /// </summary>
        private void SetPicklistenPositionenListViewOverfill()
        {
            this.UmlagerungPositionenListView.SQLOverFill.Clear();
            this.UmlagerungPositionenListView.SQLOverFill.Add(TableHandler.Table.tArtikel.kArtikel.FullQualifiedName);
        }

        /// <summary>
        /// The pick list view loads the warehouse and pick list keys of each row besides the
        /// displayed columns.
        /// </summary>
        private void SetPicklistenListViewOverfill(cylatroListViewEx oListView)
        {
            oListView.SQLOverFill.Clear();
            oListView.SQLOverFill.Add(TableHandler.Table.tPickliste.kWarenLager.FullQualifiedName);
            oListView.SQLOverFill.Add(TableHandler.Table.tPickliste.kPickliste.FullQualifiedName);
        }

        /// <summary>
        /// Removes exactly the two handlers that RegisterModelEvents adds. Calling Register twice
        /// without this would attach each handler twice, so each refresh would run twice.
        /// </summary>
        private void UnregisterModelEvents(IUmlagerungUebersichtModel model)
        {
            model.ActionFilterSettingsChanged.Run -= ActionFilterSettingsChangedOnRun;
            model.ActionCurrentSelectedParentItemChanged.Run -= ActionCurrentSelectedParentItemChangedOnRun;
        }

        private void RegisterModelEvents(IUmlagerungUebersichtModel model)
        {
            model.ActionFilterSettingsChanged.Run += ActionFilterSettingsChangedOnRun;
            model.ActionCurrentSelectedParentItemChanged.Run += ActionCurrentSelectedParentItemChangedOnRun;
        }

        /// <summary>
        /// Reloads the child detail list only when the model holds a selected parent. When the
        /// parent is null, the detail list keeps what it shows.
        /// </summary>
        private void ActionCurrentSelectedParentItemChangedOnRun(object sender, EventArgs eventArgs)
        {
            if (Model.CurrentSelectedParentItem != null)
            {
                RefreshChildDetailDataList();
            }
        }

        /// <summary>
        /// Any change of the filter settings reloads the visible data with the new filter.
        /// </summary>
        private void ActionFilterSettingsChangedOnRun(object sender, EventArgs eventArgs)
        {
            RefreshVisibleData();
        }

        /// <summary>
        /// Runs on every selection change of the overview list. It updates the parent item, button
        /// states, the model's custom SQL, check marks and the output sources, all based on the
        /// current selection.
        /// </summary>
        private void UmlagerungUebersichtListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected row becomes the parent item, even when several rows are
            // selected.
            cylatroObject selectedItem = UmlagerungUebersichtListView.SelectedCYLATROObjects.FirstOrDefault();

            if (selectedItem != null)
            {
                ActionCurrentParentItemChanged.Fire(selectedItem);
            }

            // These buttons need at least one selected row and are disabled when the selection is
            // empty.
            btnWorkflow.Enabled = btnChangeUmlagerung.Enabled = btnDeleteUmlagerung.Enabled = btnUmlagerungAbschliessen.Enabled = btnWarenausgangAbschliessen.Enabled = btAufPickliste.Enabled = btnEinkaufsliste.Enabled = selectedItem != null;

            // In Picklisten mode, Ausliefern and Packtisch need exactly one selected row; in the
            // other modes any selection enables them. Two selected pick lists disable both
            // buttons, while two selected transfers in an outgoing mode enable them.
            btAusliefern.Enabled = btPacktisch.Enabled = (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count == 1
                && Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.Picklisten) ||
                (Model.UmlagerungUebersichtMode != UmlagerungUebersichtMode.Picklisten && selectedItem != null);

            // The Fba lookup checks only the first selected row. A row without kUmlagerung is
            // looked up with key 0.
            bool isFbaInbound = false;
            if (selectedItem != null)
            {
                isFbaInbound = _fbaInboundService.FbaInboundExists(
                     new UmlagerungKey(selectedItem.GetInt32OrDefault(TableHandler.Table.tUmlagerung.kUmlagerung.Name, 0)));
            }

            // Enabled only when exactly one row is selected and that row has an Fba inbound entry.
            btnFbaUmlagerungStatusAktualisieren.Enabled = UmlagerungUebersichtListView.SelectedCYLATROObjects.Count == 1 & isFbaInbound;

            // Passes the first selected row to the model, which is null when nothing is selected.
            Model.RefreshCustomSql(selectedItem);

            //checkbox dropdown menu
            if (selectedItem != null)
            {
                // The check marks show the flags of the first selected row only. A missing column
                // counts as 0, so the entry stays unchecked.
                tsmiSperren.Checked = selectedItem.GetInt32OrDefault("nSperre", 0) == 1;
                tsmiVorkomm.Checked = selectedItem.GetInt32OrDefault("nVorkommissionieren", 0) == 1;
                tsmiTeilliefern.Checked = selectedItem.GetInt32OrDefault("nTeillieferungErlaubt", 0) == 1;
                // These two entries are enabled only if every selected row has this kColor value.
                // A row without kColor defaults to -1, which disables them.
                tsmiDraderioDetailedInformationAusgang.Enabled = UmlagerungUebersichtListView.SelectedCYLATROObjects.All(i => i.GetInt32OrDefault("kColor", -1) == 4477925);
                tsmiDraderioDetailedInformationEingang.Enabled = UmlagerungUebersichtListView.SelectedCYLATROObjects.All(i => i.GetInt32OrDefault("kColor", -1) == 4477925);

                // The output buttons get new data sources only in the six outgoing modes. In other
                // modes btnAusgabe keeps whatever DataSource it had before.
                if (Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.AusgehendeUmlagerungenAlle ||
                    Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar ||
                    Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.AusgehendeUmlagerungenNichtLieferbar ||
                    Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.AusgehendeUmlagerungenTeillieferbar ||
                    Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.AusgehendeUmlagerungenAufPickliste ||
                    Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet
                    )
                {
                    // für die selektierten Zeilen Ausgabe AUftrag verwenden 
                    this.btnAusgabe.DataSource = new AuftragAusgabeElement(UmlagerungUebersichtListView.SelectedCYLATROObjects.Select(item => item.GetInt32OrDefault("kAuftrag", -1)).ToList());

                    // das gleich für Lieferscheine
                    if (Model.UmlagerungUebersichtMode == UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet)
                    {
                        // Only in Versendet mode. Each selected row adds its kLieferschein, or -1
                        // when the column is missing, to the list.
                        this.btnAusgabeLieferschein.DataSource = new LieferscheinAusgabeElement(UmlagerungUebersichtListView.SelectedCYLATROObjects.Select(item => item.GetInt32OrDefault("kLieferschein", -1)).ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Fires the goods receipt action without any argument; the handler decides what to open.
        /// </summary>
        private void btnWareneingang_Click(object sender, EventArgs e)
        {
            ActionWarenlagerEingang.Fire();
        }

        /// <summary>
        /// Pressing Enter in the article filter validates the child controls, which is the same
        /// thing a click on the search button does.
        /// </summary>
        private void txtArtikelFilter_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ValidateChildren();
            }
        }

        private void txtArtikelFilter_SucheClicked(object sender, EventArgs e)
        {
            ValidateChildren();
        }

        /// <summary>
        /// Opens only the first selected transfer. A missing key gives -1, and any key that is not
        /// positive is ignored without a message.
        /// </summary>
        private void RequestOpenCurrentSelectedUmlagerung()
        {
            cylatroObject selectedItem = UmlagerungUebersichtListView.SelectedCYLATROObjects.FirstOrDefault();

            if (selectedItem != null)
            {
                int kUmlagerung = selectedItem.GetInt32OrDefault(TableHandler.Table.tUmlagerung.kUmlagerung.Name, -1);

                if (kUmlagerung > 0)
                {
                    ActionRequestOpenUmlagerung.Fire(kUmlagerung);
                }
            }
        }

        /// <summary>
        /// Fires one priority change per selected row with a positive key, as (kUmlagerung, nPrio).
        /// Rows 12 and 15 with priority 3 fire (12, 3) and (15, 3). Unlike the lock and flag
        /// methods below, it reloads only when something was selected.
        /// </summary>
        private void RequestSetPrioOfUmlagerung(int nPrio)
        {
            if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Any())
            {
                foreach (var selectedItem in UmlagerungUebersichtListView.SelectedCYLATROObjects)
                {
                    if (selectedItem != null)
                    {
                        int kUmlagerung = selectedItem.GetInt32OrDefault(TableHandler.Table.tUmlagerung.kUmlagerung.Name, -1);

                        if (kUmlagerung > 0)
                        {
                            ActionRequestChangePrioUmlagerung.Fire(Tuple.Create(kUmlagerung, nPrio));
                        }
                    }
                }
                RefreshVisibleData();
            }
        }

        /// <summary>
        /// Fires (kUmlagerung, bSperren) for each selected row with a positive key. It reloads the
        /// list even when nothing is selected.
        /// </summary>
        private void RequestSperrenCurrentSelectedUmlagerung(bool bSperren)
        {
            if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Any())
            {
                foreach (var selectedItem in UmlagerungUebersichtListView.SelectedCYLATROObjects)
                {
                    if (selectedItem != null)
                    {
                        int kUmlagerung = selectedItem.GetInt32OrDefault(TableHandler.Table.tUmlagerung.kUmlagerung.Name, -1);

                        if (kUmlagerung > 0)
                        {
                            ActionRequestSperrenUmlagerung.Fire(Tuple.Create(kUmlagerung, bSperren));
                        }
                    }
                }
                
            }
            RefreshVisibleData();
        }
        
        /// <summary>
        /// Same per-row pattern for the pre-picking flag: rows with a non-positive key are skipped,
        /// and the list is always reloaded.
        /// </summary>
        private void RequestVorkommCurrentSelectedUmlagerung(bool bVorKomm)
        {
            if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Any())
            {
                foreach (var selectedItem in UmlagerungUebersichtListView.SelectedCYLATROObjects)
                {
                    if (selectedItem != null)
                    {
                        int kUmlagerung = selectedItem.GetInt32OrDefault(TableHandler.Table.tUmlagerung.kUmlagerung.Name, -1);

                        if (kUmlagerung > 0)
                        {
                            ActionRequestVorkommUmlagerung.Fire(Tuple.Create(kUmlagerung, bVorKomm));
                        }
                    }
                }
            }
            RefreshVisibleData();
        }

        /// <summary>
        /// Same per-row pattern for the partial delivery flag, with one action per positive
        /// kUmlagerung.
        /// </summary>
        private void RequestTeilliefernCurrentSelectedUmlagerung(bool bTeillief)
        {
            if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Any())
            {
                foreach (var selectedItem in UmlagerungUebersichtListView.SelectedCYLATROObjects)
                {
                    if (selectedItem != null)
                    {
                        int kUmlagerung = selectedItem.GetInt32OrDefault(TableHandler.Table.tUmlagerung.kUmlagerung.Name, -1);

                        if (kUmlagerung > 0)
                        {
                            ActionRequestTeilliefernUmlagerung.Fire(Tuple.Create(kUmlagerung, bTeillief));
                        }
                    }
                }
            }
            RefreshVisibleData();
        }

        /// <summary>
        /// The confirmation shows the summed ArtikelMengeInStreckenLager of the selected rows, so
        /// rows with 2 and 3.5 show 5.5. The auto-hide key identifies this question to the message
        /// service.
        /// </summary>
        private void RequestKorrekturbuchungSelected()
        {
            if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Any())
            {
                // Finale Sicherheitsabfrage
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(
                        UmlagerungenResources.UmlagerungDataListView_RequestKorrekturbuchungSelected_MessageBox_Question_EnglueltigLoeschen,
                        UmlagerungUebersichtListView.SelectedCYLATROObjects.Sum(o => o.GetDoubleOrDefault("ArtikelMengeInStreckenLager", 0.0))),
                    null,
                    MessageBoxButton.YesNo, MessageBoxIcon.Warning, DialogResult.Yes, MessageBoxAutoHideMode.Yes, new MessageBoxAutoHideKey("UmlagerungDataListView_RequestKorrekturbuchungSelected_HideKey")) == DialogResult.Yes)
                {

                    foreach (var selectedItem in UmlagerungUebersichtListView.SelectedCYLATROObjects)
                    {
                        if (selectedItem != null)
                        {
                            // No positive check here: a missing key is sent as -1. The tuple puts
                            // kStreckenlager first, the reverse of the order the keys are read.
                            int kArtikel = selectedItem.GetInt32OrDefault("kArtikel", -1);
                            int kStreckenlager = selectedItem.GetInt32OrDefault("kStreckenLager", -1);

                            ActionRequestKorrekturbuchungSelected.Fire(Tuple.Create(kStreckenlager, kArtikel));
                        }
                    }
                }
            }
            // Reloads the list even when the user answered No or nothing was selected.
            RefreshVisibleData();
        }

        /// <summary>
        /// Works on the positions list. A single selected row with a positive
        /// kLieferantenBestellung stops the whole operation with an information message before the
        /// question, so a mixed selection books nothing.
        /// </summary>
        private void RequestKorrekturbuchungSelectedPos()
        {
            if (UmlagerungPositionenListView.SelectedCYLATROObjects.Any())
            {
                if (UmlagerungPositionenListView.SelectedCYLATROObjects.Any(o => o.GetInt32OrDefault("kLieferantenBestellung", -1) > 0))
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungDataListView_RequestKorrekturbuchungSelectedPos_MessageBox_Error_Content_KorrekturbuchungenNurFBA_, UmlagerungenResources.UmlagerungDataListView_RequestKorrekturbuchungSelectedPos_MessageBox_Error_Caption_KorrekturbuchungenNurFBA, MessageBoxButton.OK, MessageBoxIcon.Information);
                    return;
                }

                // The question shows the summed Streckenlager quantity of all selected positions,
                // read from ArtikelMengeInStreckenLager with 0 for rows that lack it.
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        string.Format(UmlagerungenResources.UmlagerungDataListView_RequestKorrekturbuchungSelectedPos_MessageBox_Question_Text_KorrekturbuchungStreckenlager, UmlagerungPositionenListView.SelectedCYLATROObjects.Sum(o => o.GetDoubleOrDefault("ArtikelMengeInStreckenLager", 0.0))),
                        UmlagerungenResources.UmlagerungDataListView_RequestKorrekturbuchungSelectedPos_MessageBox_Question_Title_KorrekturbuchungStreckenlager,
                        MessageBoxButton.YesNo, MessageBoxIcon.Warning, DialogResult.Yes, MessageBoxAutoHideMode.Yes, new MessageBoxAutoHideKey("UmlagerungDataListView_RequestKorrekturbuchungSelectedPos_HideKey")) == DialogResult.Yes)
                {

                    foreach (var selectedItem in UmlagerungPositionenListView.SelectedCYLATROObjects)
                    {
                        if (selectedItem != null)
                        {
                            int kUmlagerung = selectedItem.GetInt32OrDefault("kUmlagerung", -1);
                            int kArtikel = selectedItem.GetInt32OrDefault("kArtikel", -1);

                            // Only rows where both keys are positive fire the booking. Others are
                            // skipped without a message.
                            if (kUmlagerung > 0 && kArtikel > 0)
                            {
                                ActionRequestKorrekturbuchungSelectedPos.Fire(Tuple.Create(kUmlagerung, kArtikel));
                            }
                        }
                    }
                }
            }
            RefreshVisibleData();
        }

        /// <summary>
        /// Opens article details only when exactly one position is selected and its kArtikel is
        /// positive. The window is editable, and updateExisting is set to true.
        /// </summary>
        private void RequestArtikelOeffnen()
        {
            if (UmlagerungPositionenListView.SelectedCYLATROObjects.Count == 1)
            {
                cylatroObject selectedItem = UmlagerungPositionenListView.SelectedCYLATROObjects.FirstOrDefault();

                if (selectedItem != null)
                {
                    int kArtikel = selectedItem.GetInt32OrDefault("kArtikel", -1);

                    if (kArtikel > 0)
                    {
                        ArtikelDetailsController.Edit(kArtikel, ArtikeldetailsTabPage.Uebersicht, readOnly: false, updateExisting: true);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as RequestArtikelOeffnen, but reads kArtikel from the overview list, where
        /// the Streckenlager rows carry it as overfill.
        /// </summary>
        private void RequestArtikelOeffnenSL()
        {
            if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count == 1)
            {
                cylatroObject selectedItem = UmlagerungUebersichtListView.SelectedCYLATROObjects.FirstOrDefault();

                if (selectedItem != null)
                {
                    int kArtikel = selectedItem.GetInt32OrDefault("kArtikel", -1);

                    if (kArtikel > 0)
                    {
                        ArtikelDetailsController.Edit(kArtikel, ArtikeldetailsTabPage.Uebersicht, readOnly: false, updateExisting: true);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the shipping info for the first selected row's kAuftrag, and only when that key is
        /// positive.
        /// </summary>
        private void RequestVersandinfo()
        {
            cylatroObject selectedItem = UmlagerungUebersichtListView.SelectedCYLATROObjects.FirstOrDefault();

            if (selectedItem != null)
            {
                int kAuftrag = selectedItem.GetInt32OrDefault("kAuftrag", -1);

                if (kAuftrag > 0)
                {
                    ActionRequestOpenVersandinfo.Fire(kAuftrag);
                }
            }
        }

        /// <summary>
        /// A double click and the change button both open the first selected transfer.
        /// </summary>
        private void UmlagerungUebersichtListView_RowDoubleClick(object sender, MouseEventArgs e)
        {
            RequestOpenCurrentSelectedUmlagerung();
        }

        private void btnChangeUmlagerung_Click(object sender, EventArgs e)
        {
            RequestOpenCurrentSelectedUmlagerung();
        }

        /// <summary>
        /// Deletion works only when Model is the outgoing model. A transfer on an open pick list is
        /// refused with a message before any question is asked.
        /// </summary>
        private void RequestDeleteCurrentSelectedUmlagerung()
        {
            var model = Model as IUmlagerungUebersichtAusgangModel;

            if (model != null && model.IsUmlagerungAufOffenerPickliste)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungDataListView_RequestDeleteCurrentSelectedUmlagerung_MessageBox_Error_Content, UmlagerungenResources.UmlagerungDataListView_RequestDeleteCurrentSelectedUmlagerung_MessageBox_Error_Title_Fehler, MessageBoxButton.OK, MessageBoxIcon.Information);
                return;
            }
            // Otherwise deletion needs the model's CurrentSelectedUmlagerungId above 0 and a Yes.
            // The id comes from the model, not from the list, and the fired delete action carries
            // no key.
            var messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();

            if (model != null && (model.CurrentSelectedUmlagerungId > 0 && messageWindowService.ShowMessage(Properties.Resources.AskDeleteUmlagerung, null, MessageBoxButton.YesNo, MessageBoxIcon.Warning, DialogResult.Yes, MessageBoxAutoHideMode.Yes, new MessageBoxAutoHideKey("UmlagerungDataListView_AskDeleteUmlagerung_HideKey")) == DialogResult.Yes))
            {
                    ActionRequestDeleteUmlagerung.Fire();
                    RefreshVisibleData();
            }
        }

        /// <summary>
        /// Runs the same checks and confirmation as RequestDeleteCurrentSelectedUmlagerung.
        /// </summary>
        private void btnDeleteUmlagerung_Click(object sender, EventArgs e)
        {
            RequestDeleteCurrentSelectedUmlagerung();
        }
    }
}
