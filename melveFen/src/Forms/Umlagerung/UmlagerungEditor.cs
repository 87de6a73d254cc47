/*
 * Shows one stock transfer model in a Windows Forms editor and turns user input into actions that
 * a controller handles. The editor fires those actions and never saves anything itself. Assigning
 * Model subscribes the form to the model's events, fills the warehouse, shipping-method and colour
 * combos, and builds the position list. Afterwards, model events refresh the list, switch the FBA
 * buttons and OK text, and lock or unlock editing. Each list row keeps its position object in Tag.
 * Selection, quantity changes and article-number edits reach the positions through that Tag, and
 * _fuelltListe keeps programmatic updates from being written back.
 */
namespace melveFen.Forms.Umlagerung
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using talteNor.Actions;
    using melveFen.Models.MVCModels.Umlagerung;
    using prireTec;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.Verkauf;

    /// <summary>
    /// The transfer editor: the source and target warehouse, the order's shipping method and colour, the positions (article
    /// search, the article lookup, free positions, quantity, order, labels) and the buttons that save, park, split or close the
    /// transfer and, for an Amazon FBA target warehouse, plan its shipment. In no file of the first commit; written from what
    /// <see cref="Controller.UmlagerungEditorController" /> reads: its actions, which the controller handles, and
    /// <see cref="ActionSetGuiAfterUnlockUmlagerung" />; its texts are <see cref="Resources.UmlagerungenResources" />'.
    /// </summary>
    public partial class UmlagerungEditor : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Backing field of Model; replace it only through the setter, which moves the event
        /// subscriptions from the old model to the new one.
        /// </summary>
        private UmlagerungEditorModel _model;
        /// <summary>
        /// True while the form itself writes to the list or to nudMenge, so NudMenge_ValueChanged
        /// does not copy those values into the selected positions.
        /// </summary>
        private bool _fuelltListe;

        public UmlagerungEditor()
        {
            // Must run before the wiring below, because every control referenced there is created
            // here.
            InitializeComponent();

            // Parameterless actions are tied to their buttons by Bind; the handlers further down
            // are wired by hand because they pass an argument the editor computes.
            ActionAddNewArtikelPosition.Bind(btnNeuePosition);
            ActionRequestArtikelAssignDialog.Bind(btnArtikelZuordnen);
            ActionDruckeArtikelEtiketten.Bind(btnEtiketten);
            ActionUnlockUmlagerung.Bind(btnEntsperren);
            ActionUmlagerungZwischenSpeichern.Bind(btnZwischenspeichern);
            ActionUmlagerungSplit100.Bind(miSplit100);
            ActionUmlagerungSplitNachLagerbestand.Bind(miSplitLagerbestand);
            ActionUmlagerungSplitNachFNSKU.Bind(miSplitFnsku);
            ActionOpenAnlieferungsPlanErstellen.Bind(btnAnlieferungsplan);
            ActionGenerateFBAVorschlaege.Bind(btnFbaVorschlaege);
            ActionUmlagerungFbaAnfragen.Bind(btnFbaInventar);

            // Fires with the model as it stands; the combo handlers below have already written the
            // chosen warehouses and shipping method into it.
            btnOk.Click += (_, _) => ActionSaveUmlagerung.Fire(Model);
            btnArtikelSuchen.Click += (_, _) => SucheArtikel();
            txtArtikelSuche.KeyDown += TxtArtikelSuche_KeyDown;
            // Delete and the two sort buttons pass all selected positions as one array, which is
            // empty when nothing is selected.
            btnPositionLoeschen.Click += (_, _) => ActionDeleteArtikelPosition.Fire(GewaehltePositionen());
            btnPositionHoch.Click += (_, _) => ActionPositionsListeIncreasePositionSort.Fire(GewaehltePositionen());
            btnPositionRunter.Click += (_, _) => ActionPositionsListeDecreasePositionSort.Fire(GewaehltePositionen());
            // Unlike the array actions above, this fires once for each selected position.
            btnStuecklisteBeibehalten.Click += (_, _) => GewaehltePositionen().ToList().ForEach(ActionStueckListeBeibehalten.Fire);
            // Uses only the first selected position; a position without an article (kArtikel null
            // or 0) fires nothing.
            btnAmazonSku.Click += (_, _) => { var position = GewaehltePositionen().FirstOrDefault(); if ((position?.kArtikel ?? 0) > 0) ActionOpenAmazonFBASKUAuswahl.Fire(position.kArtikel.Value); };
            // Opens the split menu directly below the button: x 0, y the button's height.
            sbUmlagerungTeilenMain.Click += (_, _) => cmsUmlagerungTeilen.Show(sbUmlagerungTeilenMain, 0, sbUmlagerungTeilenMain.Height);
            lvPositionen.SelectedIndexChanged += (_, _) => ZeigeMenge();
            lvPositionen.AfterLabelEdit += LvPositionen_AfterLabelEdit;
            nudMenge.ValueChanged += NudMenge_ValueChanged;
            // The Model check and the type pattern skip writes when no model is set or when the
            // selection becomes empty, for example after Items.Clear in FuelleCombo.
            cbQuellLager.SelectedIndexChanged += (_, _) => { if (Model != null && cbQuellLager.SelectedItem is cylatroWarenlager lager) Model.QuellLagerId = lager.kWarenLager; };
            cbZielLager.SelectedIndexChanged += (_, _) => { if (Model != null && cbZielLager.SelectedItem is cylatroWarenlager lager) Model.ZielLagerId = lager.kWarenLager; };
            cbVersandart.SelectedIndexChanged += (_, _) => { if (Model != null && cbVersandart.SelectedItem is cylatroObject versandart) Model.UmlagerungAusgang.kVersandArt = versandart.GetInt32OrDefault("kVersandArt"); };
            // The colour is not written to the model here; the action gets the selected colour, or
            // null when the item is not a cylatroBestellungcolor.
            cbFarbe.SelectedIndexChanged += (_, _) => ActionSelectedColorChanged.Fire(cbFarbe.SelectedItem as cylatroBestellungcolor);
        }

        public SimpleAction ActionAddNewArtikelPosition { get; } = new SimpleAction();

        public SimpleAction ActionDruckeArtikelEtiketten { get; } = new SimpleAction();

        public SimpleAction ActionUnlockUmlagerung { get; } = new SimpleAction();

        public SimpleAction ActionRequestArtikelAssignDialog { get; } = new SimpleAction();

        public SimpleAction ActionOpenAnlieferungsPlanErstellen { get; } = new SimpleAction();

        public SimpleAction ActionGenerateFBAVorschlaege { get; } = new SimpleAction();

        public SimpleAction ActionUmlagerungZwischenSpeichern { get; } = new SimpleAction();

        public SimpleAction ActionUmlagerungSplitNachLagerbestand { get; } = new SimpleAction();

        public SimpleAction ActionUmlagerungSplitNachFNSKU { get; } = new SimpleAction();

        public SimpleAction ActionUmlagerungSplit100 { get; } = new SimpleAction();

        public SimpleAction ActionUmlagerungFbaAnfragen { get; } = new SimpleAction();

        public cylatroAction<cylatroAuftragposition> ActionDeleteArtikelPosition { get; } = cylatroActionFactory.ForAnyArguments<cylatroAuftragposition>();

        public cylatroAction<cylatroAuftragposition> ActionPositionsListeIncreasePositionSort { get; } = cylatroActionFactory.ForAnyArguments<cylatroAuftragposition>();

        public cylatroAction<cylatroAuftragposition> ActionPositionsListeDecreasePositionSort { get; } = cylatroActionFactory.ForAnyArguments<cylatroAuftragposition>();

        public cylatroAction<UmlagerungPositionArtikelNrAenderung> ActionBestellPositionChangedArtikelNr { get; } = cylatroActionFactory.ForAnyArguments<UmlagerungPositionArtikelNrAenderung>();

        public cylatroAction<cylatroBestellungcolor> ActionSelectedColorChanged { get; } = cylatroActionFactory.ForAnyArguments<cylatroBestellungcolor>();

        public cylatroAction<string> ActionSearchArtikel { get; } = cylatroActionFactory.ForAnyArguments<string>();

        public cylatroAction<cylatroAuftragposition> ActionStueckListeBeibehalten { get; } = cylatroActionFactory.ForAnyArguments<cylatroAuftragposition>();

        /// <summary>The article (kArtikel) whose Amazon SKU is chosen.</summary>
        public cylatroAction<int> ActionOpenAmazonFBASKUAuswahl { get; } = cylatroActionFactory.ForAnyArguments<int>();

        public cylatroAction<UmlagerungEditorModel> ActionSaveUmlagerung { get; } = cylatroActionFactory.ForAnyArguments<UmlagerungEditorModel>();

        /// <summary>The transfer shown; setting it fills the warehouses, the shipping method, the colour and the positions.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UmlagerungEditorModel Model
        {
            get => _model;
            set
            {
                // Detach the old model first so that its later events no longer repaint this form.
                if (_model != null)
                {
                    AbmeldenVomModel(_model);
                }

                _model = value;
                // Setting null only detaches; the controls keep showing the previous transfer.
                if (_model != null)
                {
                    AnmeldenAmModel(_model);
                    // Combos first, then the list; both read their selections and rows from the
                    // new model.
                    FuelleAuswahl();
                    FuellePositionen();
                }
            }
        }

        /// <summary>A closed transfer that was unlocked: it may be changed and saved again.</summary>
        public void ActionSetGuiAfterUnlockUmlagerung()
        {
            lblHeader.Text = Resources.UmlagerungenResources.UmlagerungEditor_ActionSetGuiAfterUnlockUmlagerung_Header_Text;
            lblHeaderDescription.Text = Resources.UmlagerungenResources.UmlagerungEditor_ActionSetGuiAfterUnlockUmlagerung_Header_Description;
            btnOk.Text = Resources.UmlagerungenResources.UmlagerungEditor_ActionSetGuiAfterUnlockUmlagerung_OkButton_Text_Speichern;
            // Reverses Model_SetGuiForPostDeliverStatus, which disabled the same controls.
            SetzeBearbeitbar(true);
        }

        private void AnmeldenAmModel(UmlagerungEditorModel model)
        {
            // Every handler added here must be removed with the same method in AbmeldenVomModel,
            // or a replaced model would keep driving this form.
            model.PropertyChanged += Model_PropertyChanged;
            model.ActionZiellagerChanged.Run += Model_ZiellagerChanged;
            model.ActionDisableUmlagerungsTypSelection.Run += Model_DisableUmlagerungsTypSelection;
            model.ActionSetGuiForPostDeliverStatus.Run += Model_SetGuiForPostDeliverStatus;
            model.ActionChangeBearbeitenButtonToLoeschen.Run += Model_ChangeBearbeitenButtonToLoeschen;
            model.ActionVersandartError.Run += Model_VersandartError;
            model.ActionClearError.Run += Model_ClearError;
            model.ActionSetStuecklistenModusForArtikel.Run += Model_SetStuecklistenModus;
        }

        private void AbmeldenVomModel(UmlagerungEditorModel model)
        {
            model.PropertyChanged -= Model_PropertyChanged;
            model.ActionZiellagerChanged.Run -= Model_ZiellagerChanged;
            model.ActionDisableUmlagerungsTypSelection.Run -= Model_DisableUmlagerungsTypSelection;
            model.ActionSetGuiForPostDeliverStatus.Run -= Model_SetGuiForPostDeliverStatus;
            model.ActionChangeBearbeitenButtonToLoeschen.Run -= Model_ChangeBearbeitenButtonToLoeschen;
            model.ActionVersandartError.Run -= Model_VersandartError;
            model.ActionClearError.Run -= Model_ClearError;
            model.ActionSetStuecklistenModusForArtikel.Run -= Model_SetStuecklistenModus;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two properties rebuild the list, because the rows come from the positions
            // and the stock columns from Lagerbestaende; other changes are ignored.
            if (e.PropertyName == nameof(UmlagerungEditorModel.UmlagerungAusgangPositionen) || e.PropertyName == nameof(UmlagerungEditorModel.Lagerbestaende))
            {
                FuellePositionen();
            }
        }

        /// <summary>An FBA target warehouse: the shipment plan's buttons show and OK signs the transfer in at Amazon.</summary>
        private void Model_ZiellagerChanged(object sender, EventArgs e)
        {
            // Comparing with true makes a null model or null target warehouse count as non-FBA,
            // which hides the buttons.
            bool fba = Model?.ZielLager?.IstFbaLager == true;
            btnAnlieferungsplan.Visible = fba;
            btnFbaVorschlaege.Visible = fba;
            btnFbaInventar.Visible = fba;
            btnAmazonSku.Visible = fba;
            btnOk.Text = fba
                ? Resources.UmlagerungenResources.UmlagerungEditor_ActionZiellagerChangedOnRun_OkButton_Text_AnmeldenAmazon
                : Resources.UmlagerungenResources.UmlagerungEditor_ActionUmlagerArtChangedOnRun_OkButton_Text_Umlagern;
        }

        private void Model_DisableUmlagerungsTypSelection(object sender, EventArgs e)
        {
            // SetzeBearbeitbar does not include these combos, so unlocking the transfer leaves
            // them disabled.
            cbQuellLager.Enabled = false;
            cbZielLager.Enabled = false;
            btnOk.Text = Resources.UmlagerungenResources.UmlagerungEditor_ActionUmlagerArtChangedOnRun_OkButton_Text_Speichern;
        }

        /// <summary>A transfer that is sent or closed: its positions can no longer be changed.</summary>
        private void Model_SetGuiForPostDeliverStatus(object sender, EventArgs e)
        {
            SetzeBearbeitbar(false);
        }

        /// <summary>A transfer that is not closed: its button closes it (the stored procedure), else it unlocks it.</summary>
        private void Model_ChangeBearbeitenButtonToLoeschen(object sender, EventArgs e)
        {
            // A fixed text, not one from the resources.
            btnEntsperren.Text = "Abschließen";
            // With a null model the lifted comparison is false, so the button is hidden; the same
            // happens when kUmlagerung is 0.
            btnEntsperren.Visible = Model?.Umlagerung.kUmlagerung > 0;
        }

        private void Model_VersandartError(object sender, EventArgs e)
        {
            // Marks the shipping method as faulty until Model_ClearError restores the normal
            // window colour.
            cbVersandart.BackColor = System.Drawing.Color.MistyRose;
        }

        private void Model_ClearError(object sender, EventArgs e)
        {
            cbVersandart.BackColor = System.Drawing.SystemColors.Window;
        }

        private void Model_SetStuecklistenModus(object sender, cylatroActionRunEventArgs<bool> e)
        {
            btnStuecklisteBeibehalten.Visible = e.SelectedItem;
        }

        private void SetzeBearbeitbar(bool bearbeitbar)
        {
            // The warehouse combos, OK and the label texts are not in this list, so OK stays
            // usable in both states.
            foreach (Control control in new Control[] { txtArtikelSuche, btnArtikelSuchen, btnArtikelZuordnen, btnNeuePosition, btnPositionLoeschen, btnPositionHoch, btnPositionRunter, nudMenge, btnZwischenspeichern, sbUmlagerungTeilenMain })
            {
                control.Enabled = bearbeitbar;
            }

            // LabelEdit controls whether the article number in a row's first column can be
            // retyped, which leads to LvPositionen_AfterLabelEdit.
            lvPositionen.LabelEdit = bearbeitbar;
        }

        private void FuelleAuswahl()
        {
            // One warehouse list is read once and given to both combos, so source and target offer
            // the same entries.
            var lager = new cylatroWarenlagerList();
            lager.FillWithUmlagerungsLager();
            // When no warehouse matches the model's id, the combo is left with no selection after
            // FuelleCombo clears it.
            FuelleCombo(cbQuellLager, lager.ToList(), "cName", l => ((cylatroWarenlager)l).kWarenLager == Model.QuellLagerId);
            FuelleCombo(cbZielLager, lager.ToList(), "cName", l => ((cylatroWarenlager)l).kWarenLager == Model.ZielLagerId);

            var versandarten = new cylatroObjectList<cylatroObject>();
            versandarten.fillListFromDB("SELECT kVersandArt, cName FROM dbo.tVersandArt ORDER BY cName", true);
            // A null kVersandArt in the model is compared as 0.
            FuelleCombo(cbVersandart, versandarten.ToList(), "cName", v => ((cylatroObject)v).GetInt32OrDefault("kVersandArt") == (Model.UmlagerungAusgang.kVersandArt ?? 0));

            FuelleCombo(cbFarbe, cylatroBestellungcolorList.FindAll().ToList(), "cName", f => ((cylatroBestellungcolor)f).kColor == Model.SelectedUmlagerungColorId);
            // Called directly so the FBA buttons and OK text match the initial target warehouse
            // without waiting for the model's event.
            Model_ZiellagerChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Refills a combo: it clears it, adds the entries, sets how items are displayed, and
        /// preselects the first entry that gewaehlt accepts.
        /// </summary>
        private static void FuelleCombo<T>(ComboBox comboBox, System.Collections.Generic.List<T> eintraege, string anzeige, Func<object, bool> gewaehlt)
        {
            comboBox.DisplayMember = anzeige;
            comboBox.Items.Clear();
            foreach (var eintrag in eintraege)
            {
                comboBox.Items.Add(eintrag);
            }

            // A cylatroObject item displays the value of the member named by anzeige, or empty
            // text when that is missing; any other item keeps its default text.
            comboBox.Format += (_, e) => e.Value = (e.ListItem as cylatroObject)?.GetStringOrDefault(anzeige, string.Empty) ?? e.Value;
            // On duplicates the first match wins. Setting SelectedItem raises
            // SelectedIndexChanged, and the handlers above then write the same id back to the
            // model.
            var auswahl = eintraege.Cast<object>().FirstOrDefault(gewaehlt);
            if (auswahl != null)
            {
                comboBox.SelectedItem = auswahl;
            }
        }

        private void FuellePositionen()
        {
            if (Model == null)
            {
                return;
            }

            // The try/finally ends the update and resets the flag even if building a row throws.
            _fuelltListe = true;
            try
            {
                // Suspends repainting while rows are cleared and added, and EndUpdate draws the
                // list once.
                lvPositionen.BeginUpdate();
                lvPositionen.Items.Clear();
                // Rows follow nSort. Tag holds the position itself, so later code works on the
                // model's objects, not on copies of the text.
                foreach (var position in Model.UmlagerungAusgangPositionen.OrderBy(pos => pos.nSort))
                {
                    Tuple<double, double> bestand = null;
                    // The && skips the lookup for free positions; when no stock entry exists, the
                    // two stock columns stay empty.
                    bool mitBestand = (position.kArtikel ?? 0) > 0 && Model.Lagerbestaende.TryGetValue(position.kArtikel.Value, out bestand);
                    var zeile = new ListViewItem(position.cArtNr ?? string.Empty) { Tag = position };
                    zeile.SubItems.Add(position.Bezeichnung ?? string.Empty);
                    // Column index 2 holds the quantity, which NudMenge_ValueChanged updates in
                    // place. "0.##" shows at most two decimals: 3 gives "3", and 12.5 gives "12,5"
                    // under a German culture.
                    zeile.SubItems.Add(position.Menge.ToString("0.##", CultureInfo.CurrentCulture));
                    zeile.SubItems.Add(mitBestand ? bestand.Item1.ToString("0.##", CultureInfo.CurrentCulture) : string.Empty);
                    zeile.SubItems.Add(mitBestand ? bestand.Item2.ToString("0.##", CultureInfo.CurrentCulture) : string.Empty);
                    // The SKU and FNSKU are read by member name and are empty for positions that
                    // do not carry them.
                    zeile.SubItems.Add(position.GetStringOrDefault(UmlagerungEditorModel.AmazonSkuOverFillMember, string.Empty));
                    zeile.SubItems.Add(position.GetStringOrDefault(UmlagerungEditorModel.FbaFnsku, string.Empty));
                    lvPositionen.Items.Add(zeile);
                }
            }
            finally
            {
                lvPositionen.EndUpdate();
                _fuelltListe = false;
            }
        }

        private cylatroAuftragposition[] GewaehltePositionen()
        {
            // Each selected row is mapped back to its position through Tag, in the order of
            // SelectedItems.
            return lvPositionen.SelectedItems.Cast<ListViewItem>().Select(zeile => (cylatroAuftragposition)zeile.Tag).ToArray();
        }

        private void ZeigeMenge()
        {
            // Only the first selected position's quantity is shown, but a change in nudMenge
            // applies to every selected position.
            var position = GewaehltePositionen().FirstOrDefault();
            if (position == null)
            {
                return;
            }

            _fuelltListe = true;
            // Clamped because a value outside the control's range would throw. With a range of 0
            // to 100, a quantity of 250 shows as 100, and the flag keeps that 100 out of the
            // position.
            nudMenge.Value = Math.Min(nudMenge.Maximum, Math.Max(nudMenge.Minimum, position.Menge));
            _fuelltListe = false;
        }

        private void NudMenge_ValueChanged(object sender, EventArgs e)
        {
            // Ignore values set by ZeigeMenge or during a rebuild.
            if (_fuelltListe)
            {
                return;
            }

            // Writes the new quantity to every selected position and patches only its quantity
            // column, so the selection is kept without a rebuild.
            foreach (ListViewItem zeile in lvPositionen.SelectedItems)
            {
                ((cylatroAuftragposition)zeile.Tag).Menge = nudMenge.Value;
                zeile.SubItems[2].Text = nudMenge.Value.ToString("0.##", CultureInfo.CurrentCulture);
            }
        }

        private void SucheArtikel()
        {
            // The field is cleared right after firing, whatever the search finds.
            ActionSearchArtikel.Fire(txtArtikelSuche.Text);
            txtArtikelSuche.Clear();
        }

        private void TxtArtikelSuche_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from being processed further by the text box.
                e.SuppressKeyPress = true;
                SucheArtikel();
            }
        }

        /// <summary>A new article number typed into a position: the handler points it at that article or cancels the edit.</summary>
        private void LvPositionen_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label is null when the edit was cancelled, so there is nothing to change.
            if (e.Label == null)
            {
                return;
            }

            var position = (cylatroAuftragposition)lvPositionen.Items[e.Item].Tag;
            // Carries the old and new article numbers. The handler decides through CancelEdit,
            // which is read after Fire; when it is set, the row keeps its old text.
            var aenderung = new UmlagerungPositionArtikelNrAenderung(position, position.cArtNr, e.Label);
            ActionBestellPositionChangedArtikelNr.Fire(aenderung);
            e.CancelEdit = aenderung.CancelEdit;
        }
    }
}
