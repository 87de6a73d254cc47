/*
 * Turns clicks on the transfer overview's buttons and context-menu items into requests. Each
 * handler reads the rows selected in UmlagerungUebersichtListView, checks how many there are, and
 * pulls integer keys such as kUmlagerung or kAuftrag from them. It then fires one of the control's
 * Action… events, or calls a Request… method, for other code to carry out. Delivery and picking
 * actions first gather the selected orders into one delivery object, and they stop with a warning
 * when the rows span several source warehouses or the warehouse is a WMS warehouse. The file also
 * builds the four list views stored in lListViews, with their headers, context menus and selection
 * and double-click handlers.
 */
namespace melveFen.Forms.Umlagerung.Uebersicht;

using Classes.Versand.VersanddatenExport;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Enums;
using CYLATRO.Wawi.Contracts;
using static CYLATRO.Wawi.FulfillmentNetwork.Contracts.Draderio.Shared;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.FbaInbounds;
using talteNor.cylatroListViewEx;
using privaNix;
using System.Windows.Forms;
using mellaRel.StructsAndEnums;
using Wawi = CYLATRO.Wawi;

public partial class UmlagerungDataListView : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Completes a single selected transfer in three steps: the user must answer Yes, the linked
    /// inbound must close through CloseDraderioInbound, and only then is the completion event
    /// fired. If closing fails, a warning is shown and the transfer stays open.
    /// </summary>
    private void btnUmlagerungAbschliessen_Click(object? sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count != 1)
        {
            return;
        }

        var selectedObj = UmlagerungUebersichtListView.SelectedCYLATROObjects.FirstOrDefault();
        if (selectedObj != null)
        {
            if (this.GetDependencyResolver().GetInstance<Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                Resources.UmlagerungenResources
                    .UmlagerungDataListView_btnUmlagerungAbschliessen_Click_MessageBox_Message, "",
                Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question) != Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                return;
            }

            if (!CloseDraderioInbound(
                    selectedObj))
            {
                this.GetDependencyResolver().GetInstance<Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(
                        Properties.Resources.Umlagerung_DRADERIO_Close_Message_Failed,
                        Properties.Resources.Umlagerung_DRADERIO_Close_Header,
                        Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                        Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);
                return;
            }

            // A row with no kUmlagerung value yields -1, so the check below skips the event and
            // the refresh for such rows.
            var kUmlagerung = selectedObj.GetInt32OrDefault("kUmlagerung", -1);
            if (kUmlagerung > 0)
            {
                ActionRequestAbschließenUmlagerung.Fire(kUmlagerung);
                // Reloads the current list so that it shows the state after completion.
                RefreshVisibleData();
            }
        }
    }

    /// <summary>
    /// Works like completing a transfer, but skips the confirmation and the inbound close and fires
    /// the goods-issue completion for one selected row.
    /// </summary>
    private void btnWarenausgangAbschliessen_Click(object? sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count != 1)
        {
            return;
        }

        // The null-conditional chain and the ?? fallback both end at -1, so an empty first element
        // leads to no action.
        var kUmlagerung = UmlagerungUebersichtListView.SelectedCYLATROObjects.FirstOrDefault()?.GetInt32OrDefault("kUmlagerung", -1) ?? -1;
        if (kUmlagerung > 0)
        {
            ActionRequestAbschließenWarenausgang.Fire(kUmlagerung);
            RefreshVisibleData();
        }
    }

    private void btAufPickliste_Click(object sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count >= 1)
        {
            OpenPicklistenView(false);
        }
    }

    /// <summary>
    /// Both picking entry points come through here and differ only in the flag. The flag is stored
    /// as PicklisteProAuftrag, and false is passed for the normal mode. The delivery object is
    /// filled from the selection first, because the warehouse check below needs the source
    /// warehouse key.
    /// </summary>
    private void OpenPicklistenView(bool bPicklisteProAuftrag)
    {
        var umlagerungAuslieferungsObjekt = new Controller.UmlagerungAuslieferungsObjekt();

        if (!FillUmlagerungFromSelected(umlagerungAuslieferungsObjekt))
        {
            return;
        }

        // Picking from this view is refused for a WMS warehouse, and the user is told so instead
        // of reaching the picking step.
        var warenlager = new prireTec.classes.solsaTec.cylatroWarenlager(umlagerungAuslieferungsObjekt.Warenlager);
        if (warenlager.IstWMSLager)
        {
            this.GetDependencyResolver().GetInstance<Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                Resources.UmlagerungenResources._MessageBox_Error_Content_ELNENIXPicklisten,
                Resources.UmlagerungenResources.UmlagerungDataListView_OpenPicklistenView_MessageBox_Error_Caption_ELNENIXPicklisten,
                Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);
            return;
        }

        umlagerungAuslieferungsObjekt.PicklisteProAuftrag = bPicklisteProAuftrag;
        ActionAuftragPicken.Fire(umlagerungAuslieferungsObjekt);
    }

    /// <summary>
    /// Returns 0 unless exactly one row is selected. The single row is cast straight to
    /// cylatroPickliste, so the list must show picklists when this is called, which is the case in
    /// Picklisten mode.
    /// </summary>
    private int getSelectedPickliste()
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count != 1)
        {
            return 0;
        }

        var pickliste = (prireTec.classes.solsaTec.cylatroPickliste)UmlagerungUebersichtListView.SelectedCYLATROObjects[0];
        return pickliste.kPickliste;
    }

    /// <summary>
    /// Sets the shared source warehouse and collects the order keys of every selected row into the
    /// given object. It returns false, after a warning, as soon as a row names a different
    /// kQuelllager. Example: source warehouses 3, 3, 5 set Warenlager to 3, add two orders and stop
    /// at the third row.
    /// </summary>
    private bool FillUmlagerungFromSelected(Controller.UmlagerungAuslieferungsObjekt umlagerungAuslieferungsObjekt)
    {
        // 0 marks "no warehouse yet", so the first row only sets the value and is not compared.
        umlagerungAuslieferungsObjekt.Warenlager = 0;
        foreach (var dtrO in UmlagerungUebersichtListView.SelectedCYLATROObjects)
        {
            if (umlagerungAuslieferungsObjekt.Warenlager != 0
                && umlagerungAuslieferungsObjekt.Warenlager != dtrO.GetInt32OrDefault("kQuelllager", -1))
            {
                this.GetDependencyResolver().GetInstance<Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                    Resources.UmlagerungenResources.UmlagerungDataListView_FillUmlagerungFromSelected_MessageBox_Error_Content_VerschiedeneWarenlaeger,
                    Resources.UmlagerungenResources.UmlagerungDataListView_FillUmlagerungFromSelected_MessageBox_Error_Caption_VerschiedeneWarenlaeger,
                    Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                    Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);
                return false;
            }

            umlagerungAuslieferungsObjekt.Warenlager = dtrO.GetInt32OrDefault("kQuelllager", -1);
            // Orders are appended, not replaced, so callers pass a freshly created object. A row
            // without kAuftrag adds -1.
            umlagerungAuslieferungsObjekt.Auftraege.Add(dtrO.GetInt32OrDefault("kAuftrag", -1));
        }

        return true;
    }

    private void tsmiPickenProAuftrag_Click(object sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count >= 1)
        {
            OpenPicklistenView(true);
        }
    }

    private void tsmiPickenNormal_Click(object sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count >= 1)
        {
            OpenPicklistenView(false);
        }
    }

    /// <summary>
    /// Before delivering, this refuses any selected picklist whose warehouse has
    /// nLagerplatzVerwaltung 1. OfType finds nothing when the list shows orders instead of
    /// picklists, so in that case the check passes and the WMS test in OpenAusliefernView applies.
    /// </summary>
    private void btAusliefern_Click(object sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count >= 1)
        {
            // The picklist's Warenlager is cast to cylatroWarenlager to read its storage-location
            // setting.
            var bContainsWMSPickliste =
                UmlagerungUebersichtListView.SelectedCYLATROObjects
                    .OfType<prireTec.classes.solsaTec.cylatroPickliste>()
                    .Any(p => ((prireTec.classes.solsaTec.cylatroWarenlager)p.Warenlager).nLagerplatzVerwaltung == 1);

            if (bContainsWMSPickliste)
            {
                this.GetDependencyResolver().GetInstance<Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                    Resources.UmlagerungenResources.UmlagerungDataListView_OpenAusliefernView_btAusliefern_Click_ErrorByWMSPickliste,
                    Resources.UmlagerungenResources.UmlagerungDataListView_OpenAusliefernView_btAusliefern_Click_ErrorByWMSPickliste_Title,
                    Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                    Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);
                return;
            }

            OpenAusliefernView();
        }
    }

    /// <summary>
    /// Starts the shipping data export for the delivery note of the first selected row only. If
    /// that row has no kLieferschein greater than 0, a warning is shown instead.
    /// </summary>
    private void tsmiVersanddatenExport_Click(object? sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count >= 1)
        {
            List<int> dts = new List<int>();
            int iLieferschein = UmlagerungUebersichtListView.SelectedCYLATROObjects[0].GetInt32OrDefault("kLieferschein", 0);
            if (iLieferschein > 0)
            {
                dts.Add(iLieferschein);
            }
            if (dts.Any())
            {
                // The shipping validator checks the delivery notes in mode All. If it rejects
                // them, the export stops.
                if (!VersanddatenExportShippingValidator.CheckLieferscheine(dts, VersanddatenExportShippingValidator.ValidationMode.All))
                {
                    return;
                }

                VersanddatenExport vde = new VersanddatenExport();
                // FindComplete loads the delivery notes for the collected keys, and the export
                // runs on them.
                vde.Export(prireTec.classes.solsaTec.cylatroLieferscheinList.FindComplete(dts));
                return;
            }

            this.GetDependencyResolver().GetInstance<Wawi.Contracts.Windows.IMessageWindowService>()
                .ShowMessage(
                    Resources.UmlagerungenResources
                        .UmlagerungDataListView_tsmiVersanddatenExport_Click_MessageBox_Error_Content,
                    Resources.UmlagerungenResources
                        .UmlagerungDataListView_tsmiVersanddatenExport_Click_MessageBox_Error_Caption,
                    Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                    Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);

        }
    }

    /// <summary>
    /// In picklist mode, the selected picklist key is sent directly, and it is 0 when not exactly
    /// one row is selected. In every other mode, the selected orders are collected, checked for a
    /// single non-WMS warehouse and sent with a delivery context that depends on the mode.
    /// </summary>
    private void OpenAusliefernView()
    {
        if (Model.UmlagerungUebersichtMode == Models.MVCModels.Umlagerung.UmlagerungUebersichtMode.Picklisten)
        {
            ActionPicklisteAusliefern.Fire(getSelectedPickliste());
            return;
        }

        var umlagerungAuslieferungsObjekt = new Controller.UmlagerungAuslieferungsObjekt();

        if (!FillUmlagerungFromSelected(umlagerungAuslieferungsObjekt))
        {
            return;
        }

        var warenlager = new prireTec.classes.solsaTec.cylatroWarenlager(umlagerungAuslieferungsObjekt.Warenlager);
        if (warenlager.IstWMSLager)
        {
            this.GetDependencyResolver().GetInstance<Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(
                Resources.UmlagerungenResources.UmlagerungDataListView_OpenAusliefernView_MessageBox_Error_Content,
                Resources.UmlagerungenResources.UmlagerungDataListView_OpenAusliefernView_MessageBox_Error_Caption,
                Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Warning);
            return;
        }

        // Both "complete" and "all" outgoing modes map to the fully deliverable context. Only the
        // partly deliverable mode uses the partial context.
        switch (Model.UmlagerungUebersichtMode)
        {
            case Models.MVCModels.Umlagerung.UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar:
                umlagerungAuslieferungsObjekt.oAuslieferungContext = CYLATRO.Wawi.Delivery.Contracts.Domain.AuslieferungContextSerializationContext.AuftragLieferbarEinWarenlager;
                break;
            case Models.MVCModels.Umlagerung.UmlagerungUebersichtMode.AusgehendeUmlagerungenAlle:
                umlagerungAuslieferungsObjekt.oAuslieferungContext = CYLATRO.Wawi.Delivery.Contracts.Domain.AuslieferungContextSerializationContext.AuftragLieferbarEinWarenlager;
                break;
            case Models.MVCModels.Umlagerung.UmlagerungUebersichtMode.AusgehendeUmlagerungenTeillieferbar:
                umlagerungAuslieferungsObjekt.oAuslieferungContext = CYLATRO.Wawi.Delivery.Contracts.Domain.AuslieferungContextSerializationContext.AuftragTeillieferbarEinWarenlager;
                break;
            default:
                // Any mode not listed here throws, so a delivery from the incoming or
                // drop-shipment article views ends in an exception.
                throw new ArgumentOutOfRangeException();
        }

        ActionAuftragAusliefern.Fire(umlagerungAuslieferungsObjekt);
    }

    /// <summary>
    /// The packing station is opened only for exactly one selected row. That row must be a
    /// picklist, because OpenPacktisch casts it.
    /// </summary>
    private void btPacktisch_Click(object sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count == 1)
        {
            OpenPacktisch();
        }
    }

    private void OpenPacktisch()
    {
        var pickliste = (prireTec.classes.solsaTec.cylatroPickliste)UmlagerungUebersichtListView.SelectedCYLATROObjects[0];
        // The pair sent is (picklist key, warehouse key), in that order.
        ActionPicklistePacktisch.Fire(new Tuple<int, int>(pickliste.kPickliste, pickliste.kWarenLager));
    }

    private void ctrlZeitraumPicker_ValueChanged(object? sender, EventArgs e)
    {
        // Copies the chosen period into the model, where it is available for filtering.
        Model.Zeitraum = ctrlZeitraumPicker.Value;
    }

    private void btUmlagerungerstellen_Click_1(object sender, EventArgs e)
    {
        Controller.UmlagerungEditorController.Run();
        RefreshVisibleData();
    }

    /// <summary>
    /// Reloads the list only when the FBA dialog reports that something was created.
    /// </summary>
    private async void btnFbaUmlagerungErstellen_Click_1(object sender, EventArgs e)
    {
        var wasCreated = await this.GetDependencyResolver()
            .GetInstance<IFbaInboundUiService>()
            .ShowDialogAsync()
            .ConfigureAwait(true);

        if (wasCreated)
        {
            RefreshVisibleData();
        }
    }

    /// <summary>
    /// Requests a status update for the first selected transfer. Rows without a positive
    /// kUmlagerung are ignored.
    /// </summary>
    private void btnFbaUmlagerungStatusAktualisieren_Click_1(object sender, EventArgs e)
    {
        var selectedObj = UmlagerungUebersichtListView.SelectedCYLATROObjects.FirstOrDefault();
        if (selectedObj == null)
        {
            return;
        }

        var kUmlagerung = selectedObj.GetInt32OrDefault("kUmlagerung", -1);
        if (kUmlagerung > 0)
        {
            ActionFbaUmlagerungStatusUpdateOnRun.Fire(kUmlagerung);
        }
    }

    private void tsmiOpen_Click(object sender, EventArgs e)
    {
        RequestOpenCurrentSelectedUmlagerung();
    }

    /// <summary>
    /// One handler serves every priority menu item and maps its name to a value from -5 to 5.
    /// Example: tsmiPrio0 gives -5, tsmiPrio5 gives 0 and tsmiPrio10 gives 5.
    /// </summary>
    private void tsmiPrio_Click(object? sender, EventArgs e)
    {
        var tsmi = (ToolStripMenuItem)sender!;
        // A name that matches no case keeps this starting value of -1.
        int priority = -1;

        switch (tsmi.Name)
        {
            case "tsmiPrio0":
                priority = -5;
                break;
            case "tsmiPrio1":
                priority = -4;
                break;
            case "tsmiPrio2":
                priority = -3;
                break;
            case "tsmiPrio3":
                priority = -2;
                break;
            case "tsmiPrio4":
                priority = -1;
                break;
            case "tsmiPrio5":
                priority = 0;
                break;
            case "tsmiPrio6":
                priority = 1;
                break;
            case "tsmiPrio7":
                priority = 2;
                break;
            case "tsmiPrio8":
                priority = 3;
                break;
            case "tsmiPrio9":
                priority = 4;
                break;
            case "tsmiPrio10":
                priority = 5;
                break;
        }

        RequestSetPrioOfUmlagerung(priority);
    }

    private void tsmiSperren_Click(object sender, EventArgs e)
    {
        // Passes the opposite of the item's current check mark, so each click asks for the other
        // state. The two handlers that follow do the same.
        RequestSperrenCurrentSelectedUmlagerung(!tsmiSperren.Checked);
    }

    private void tsmiVorkomm_Click(object sender, EventArgs e)
    {
        RequestVorkommCurrentSelectedUmlagerung(!tsmiVorkomm.Checked);
    }

    private void tsmiTeilliefern_Click(object sender, EventArgs e)
    {
        RequestTeilliefernCurrentSelectedUmlagerung(!tsmiTeilliefern.Checked);
    }

    /// <summary>
    /// Clears both text filters and resets both warehouse combos to their first entry, so each
    /// combo needs at least one item.
    /// </summary>
    private void btnDeleteFilters_Click(object? sender, EventArgs e)
    {
        txtArtikelFilter.Text = string.Empty;
        txtUmlagerungFilter.Text = string.Empty;
        comboQuelllager.SelectedIndex = 0;
        comboZiellager.SelectedIndex = 0;
        // ValidateChildren raises the validation events of the child controls, which lets their
        // handlers pick up the cleared filter values.
        ValidateChildren();
    }

    private void txtUmlagerungFilter_KeyUp(object? sender, KeyEventArgs e)
    {
        // Validates only on Enter, so the filter is not reapplied while the user is still typing.
        if (e.KeyCode == Keys.Enter)
        {
            ValidateChildren();
        }
    }

    private void txtUmlagerungFilter_ButtonClick(object sender, EventArgs e)
    {
        ValidateChildren();
    }

    private void tsmiKorrekturbuchung_Click(object? sender, EventArgs e)
    {
        RequestKorrekturbuchungSelected();
    }

    private void tsmiKorrekturbuchungPos_Click(object? sender, EventArgs e)
    {
        RequestKorrekturbuchungSelectedPos();
    }

    private void tsmiArtikelOeffnen_Click(object? sender, EventArgs e)
    {
        RequestArtikelOeffnen();
    }

    private void tsmiArtikelOeffnenSL_Click(object? sender, EventArgs e)
    {
        RequestArtikelOeffnenSL();
    }

    private void tsmiVersandinfo_Click(object? sender, EventArgs e)
    {
        RequestVersandinfo();
    }

    /// <summary>
    /// Builds the four list views in a fixed order (incoming, outgoing, drop-shipment articles,
    /// picklists) and appends them to lListViews. Each gets its ID, row object type, header and
    /// overfill settings.
    /// </summary>
    private void CreateListViews()
    {
        // collect necessary general information
        _farben = prireTec.classes.solsaTec.cylatroBestellungcolorList.FindAll();

        // Initialize listviews
        // Eingang
        var listView = RebuildListView();
        listView.setSQLGroupBy("");
        listView.AutoResizeLastColumn = true;
        listView.ListViewID = (int)CYLATROListViews.jlvUmlagerungEingehendeUmlagerungen;
        // AddContextMenu chooses its items by ListViewID, so the ID must be set before this call.
        // Otherwise no menu items are added.
        AddContextMenu(listView);
        listView.SettingsColumnAvailable = SettingsColumn.None;
        listView.cylatroObjectType = typeof(prireTec.classes.solsaTec.cylatroLieferantenbestellung);
        listView.setListViewHeader(EingehendeUmlagerungListViewHeader);
        SetEingehendeUmlagerungListViewOverfill(listView);
        lListViews.Add(listView);

        // Ausgang
        listView = RebuildListView();
        listView.setSQLGroupBy("");
        listView.AutoResizeLastColumn = true;
        listView.ListViewID = (int)CYLATROListViews.jlvUmlagerungAusgehendeUmlagerungen;
        AddContextMenu(listView);
        listView.SettingsColumnAvailable = SettingsColumn.None;
        listView.cylatroObjectType = typeof(prireTec.classes.solsaTec.Verkauf.cylatroAuftrag);
        listView.setListViewHeader(AusgehendeUmlagerungListViewHeader);
        SetAusgehendeUmlagerungListViewOverfill(listView);
        lListViews.Add(listView);

        // StreckenlagerArtikel
        listView = RebuildListView();
        listView.setSQLGroupBy("");
        listView.AutoResizeLastColumn = true;
        listView.ListViewID = (int)CYLATROListViews.jlvUmlagerungStreckenlagerArtikel;
        AddContextMenu(listView);
        listView.SettingsColumnAvailable = SettingsColumn.None;
        listView.cylatroObjectType = typeof(prireTec.classes.solsaTec.cylatroUmlagerung);
        listView.setListViewHeader(StreckenLagerArtikelListViewHeader);
        SetStreckenlagerArtikelListViewOverfill(listView);
        lListViews.Add(listView);

        // Picklisten
        listView = RebuildListView();
        listView.AutoResizeLastColumn = true;
        listView.ListViewID = (int)CYLATROListViews.jlvUmlagerungPicklisten;
        listView.SettingsColumnAvailable = SettingsColumn.None;
        listView.cylatroObjectType = typeof(prireTec.classes.solsaTec.cylatroPickliste);
        listView.setListViewHeader(PicklistenListViewHeader);
        SetPicklistenListViewOverfill(listView);
        // Picklist rows are grouped by their picklist number, key, warehouse, warehouse name and
        // status, so each picklist appears as one row. Only this view gets a group-by clause that
        // is not empty, and it gets no context menu.
        listView.setSQLGroupBy(
            "tPickliste.cPicklisteNr,tPickliste.kPickliste,tPickliste.kWarenLager,tWarenlager.cName,tPickliste.nStatus");
        lListViews.Add(listView);
    }

    /// <summary>
    /// Builds a new context menu for a list view from the shared menu items. Only the incoming,
    /// outgoing and drop-shipment IDs add items, so any other ID gets an empty menu.
    /// </summary>
    private void AddContextMenu(cylatroListViewEx listView)
    {
        var contextMenu = new ContextMenuStrip(new System.ComponentModel.Container());
        contextMenu.SuspendLayout();
        contextMenu.ImageScalingSize = new Size(20, 20);

        switch (listView.ListViewID)
        {
            case (int)CYLATROListViews.jlvUmlagerungEingehendeUmlagerungen:
                {
                    contextMenu.Name = "cmsEINGANG_UEBERSICHT";
                    contextMenu.Items.AddRange(
                        new ToolStripItem[]
                        {
                            tsmiOpen,
                            tsmiDraderioActionsEingang
                        });
                    // Only the incoming menu sets these visibility flags. The other cases leave
                    // the items as they are.
                    tsmiOpen.Visible = true;
                    tsmiArtikelOeffnen.Visible = true;
                    break;
                }

            case (int)CYLATROListViews.jlvUmlagerungAusgehendeUmlagerungen:
                {
                    contextMenu.Name = "cmsAUSGANG_UEBERSICHT";
                    contextMenu.Items.AddRange(
                        new ToolStripItem[]
                        {
                            tsmiOpen,
                            tsmiPrio,
                            tsmiWMSOptions,
                            tsmiVersandinfo,
                            tsmiVersanddatenExport,
                            tsmiDraderioActionsAusgang
                        });
                    break;
                }

            case (int)CYLATROListViews.jlvUmlagerungStreckenlagerArtikel:
                {
                    contextMenu.Name = "cmsSTRECKENLAGERARTIKEL_UEBERSICHT";
                    contextMenu.Items.AddRange(new ToolStripItem[] { tsmiKorrekturbuchung, tsmiArtikelOeffnenSL });
                    break;
                }
        }

        contextMenu.Size = new Size(223, 160);
        listView.ContextMenuStrip = contextMenu;
        contextMenu.ResumeLayout(false);
    }

    /// <summary>
    /// Creates a list view with the common settings and turns on VirtualMode. It also hooks up the
    /// shared selection-changed and double-click handlers, so every view built here reports to the
    /// same handlers. The caller sets the ID, object type and header afterwards.
    /// </summary>
    private cylatroListViewEx RebuildListView()
    {
        var listView = new cylatroListViewEx();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(UmlagerungDataListView));

        listView.AllowColumnReorder = true;
        listView.AutoEvents = true;
        listView.AutoResizeLastColumn = false;
        listView.DataCountSummary = string.Empty;
        listView.Dock = DockStyle.Fill;
        listView.DontMoveEditControl = false;
        listView.DontUseNotEditableRows = false;
        listView.EditableCellColor = Color.LightPink;
        listView.FilterVerunden = true;
        listView.FullRowSelect = true;
        listView.GridLines = true;
        listView.HeaderImageWidth = 16;
        listView.HelpButton = null;
        listView.HelpURL = Resources.UmlagerungenResources.UmlagerungDataListView_RebuildListView_HelpUrl;
        listView.HelpURLMulti = null;
        listView.HideSelection = false;
        listView.InitalCheckedStatus = true;
        listView.ItemHeight = 16;
        listView.CYLATROCheckBoxes = false;
        listView.cylatroListViewItems = Array.Empty<ListViewItem>();
        listView.cylatroObjectType = null;
        listView.ListViewID = 0;
        listView.Location = new Point(3, 63);
        listView.Name = "UmlagerungUebersichtListView";
        listView.RefreshAllowed = true;
        listView.SaveButton = null;
        listView.SettingsColumnAvailable = SettingsColumn.None;
        listView.ShowEditToolTip = false;
        listView.ShowEditToolTipDuration = 2000;
        listView.Size = new Size(817, 297);
        listView.SQLFrame = null;
        listView.SummaryControl = null;
        listView.TabIndex = 0;
        listView.ToggleWhiteAndGray = false;
        listView.TopConstraintForSqlMode = 0;
        listView.UseCompatibleStateImageBehavior = false;
        listView.View = View.Details;
        listView.VirtualMode = true;
        // VisibleRows is set to 60.
        listView.VisibleRows = 60;

        listView.SelectedIndexChanged += UmlagerungUebersichtListView_SelectedIndexChanged;
        listView.MouseDoubleClick += UmlagerungUebersichtListView_RowDoubleClick;
        return listView;
    }

    /// <summary>
    /// Runs the clicked workflow on all selected transfers. Keys are taken from the non-null rows,
    /// and values of 0 or less are dropped. Example: keys 12, -1 and 7 send [12, 7], and nothing is
    /// fired if none remain.
    /// </summary>
    private void btnWorkflow_EventClicked(cyteVo.Core.DispatcherEventInfo dispatcherEventInfo)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Any())
        {
            List<int> selectedUmlagerungenInt = UmlagerungUebersichtListView.SelectedCYLATROObjects
                .Where(obj => obj != null).Select(static obj => obj.GetInt32OrDefault("kUmlagerung", -1))
                .Where(static kUml => kUml > 0).ToList();

            if (selectedUmlagerungenInt.Any())
            {
                ActionExecuteWorkflow.Fire(new melveFen.Workflows.WorkflowItems(dispatcherEventInfo.ID, selectedUmlagerungenInt));
            }
        }
    }

    /// <summary>
    /// Sends the order keys of the selected rows to the shopping list. Null rows and rows without a
    /// positive kAuftrag are dropped, and nothing is fired if none remain.
    /// </summary>
    private void btnEinkaufsliste_Click(object sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Any())
        {
            var selectedAuftraegeInt = UmlagerungUebersichtListView.SelectedCYLATROObjects
                .Where(static obj => obj != null)
                .Select(static obj => obj.GetInt32OrDefault("kAuftrag", -1))
                .Where(static kBest => kBest > 0).ToList();

            if (selectedAuftraegeInt.Any())
            {
                ActionAufEinkaufslisteSetzen.Fire(selectedAuftraegeInt);
            }
        }
    }

    /// <summary>
    /// Shows inbound details only when the single selected row is a supplier order, so this only
    /// works in the incoming view.
    /// </summary>
    private async void tsmiDraderioDetailedInformationEingang_Click(object? sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count != 1)
        {
            return;
        }

        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.First() is not prireTec.classes.solsaTec.cylatroLieferantenbestellung lieferantenBestellung)
        {
            return;
        }

        await InboundUiService.ShowInboundDetails(lieferantenBestellung.kLieferantenBestellung);
    }

    private async void tsmiDraderioDetailedInformationAusgang_Click(object? sender, EventArgs e)
    {
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.Count != 1)
        {
            return;
        }

        // Outgoing rows are orders. The inbound details are requested with the key of a supplier
        // order built from that order's number.
        if (UmlagerungUebersichtListView.SelectedCYLATROObjects.First() is not prireTec.classes.solsaTec.Verkauf.cylatroAuftrag order)
        {
            return;
        }
        var lb = new prireTec.classes.solsaTec.cylatroLieferantenbestellung(order.cAuftragsNr);

        await InboundUiService.ShowInboundDetails(lb.kLieferantenBestellung);
    }
}
