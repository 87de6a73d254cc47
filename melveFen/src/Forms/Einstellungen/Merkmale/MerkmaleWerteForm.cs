// Written: the feature management window; the first commit holds its texts (MerkmaleEinstellungenResources), the
// interfaces of its parts, the tree's view interface and the value editor's view model and controller, but not the
// window itself.
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Allgemein.SEOEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
using melveFen.Forms.Einstellungen.MerkmalGruppen;
using melveFen.Forms.Einstellungen.Merkmale.WerteAllgemeinEditor;
using melveFen.Forms.Einstellungen.Merkmale.WerteSEOEditor;
using melveFen.Forms.Einstellungen.Merkmale.WerteUebernehmen;
using privaNix;
using prireTec.classes.Models.MerkmalGruppen;
using prireTec.classes.Models.Merkmale.MerkmalEditor;
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;
using prireTec.classes.Models.Merkmale.WerteEditor;
using prireTec.classes.Models.Sprache.Interface;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.Merkmale
{
    /// <summary>
    /// The features and their values in a tree (left), the selected feature's name, multiple choice and groups, and
    /// the selected value's text and description in the chosen language (right). Speichern writes all changes; closing
    /// with unsaved changes asks whether to save them.
    /// </summary>
    public class MerkmaleWerteForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Creates new features and checks, before a removal, whether a feature or value is in use.
        /// </summary>
        private readonly IMerkmalEditorRepository _repository;
        /// <summary>
        /// The same list backs this form's tree and the copy dialog's tree. Saving writes it
        /// through SyncToDatabase, and its HasChanged, together with each feature's, decides
        /// whether closing asks to save.
        /// </summary>
        private readonly SimpleDeltaBindingList<IMerkmalEditorModel> _merkmale;
        private readonly GroupBox _gbMerkmal;
        private readonly TextBox _tbMerkmalName;
        private readonly CheckBox _cbMehrfachauswahl;
        private readonly ComboBox _cbSprache;
        private readonly WerteAllgemeinEditorControllerBase _werteAllgemeinEditor;
        private readonly WerteAllgemeinEditorViewWithViewModel _werteAllgemeinEditorView;
        private readonly Button _btnTexteUebernehmen;
        private readonly WerteSeoEditorControllerBase _werteSeoEditor;
        private readonly SEOEditorView _seoEditorView;
        private readonly IMerkmalGruppenRepository _gruppenRepository;
        private readonly MerkmalGruppenSelectorControllerBase _gruppenSelector;
        /// <summary>
        /// The feature shown on the right: the selected feature itself, or the feature whose Werte
        /// hold the selected value; null where neither is found.
        /// </summary>
        private IMerkmalEditorModel? _merkmal;
        /// <summary>
        /// Set while the form fills the name box and the check box from the model, so their change
        /// handlers do not write the same values back into it.
        /// </summary>
        private bool _bLaedt;

        public MerkmaleWerteForm(IMerkmalEditorRepository repository, SimpleDeltaBindingList<IMerkmalEditorModel> merkmale, IMerkmalGruppenRepository gruppenRepository)
        {
            _repository = repository;
            _gruppenRepository = gruppenRepository;
            _merkmale = merkmale;
            Name = nameof(MerkmaleWerteForm);
            Text = MerkmaleEinstellungenResources.InitializeLocalizations_DialogUeberschrift;
            Size = new System.Drawing.Size(900, 600);
            var oHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Text = MerkmaleEinstellungenResources.InitializeLocalizations_Header_Title, Description = MerkmaleEinstellungenResources.InitializeLocalizations_Header_Description };

            // The features and values, with their buttons.
            var gbMerkmale = new GroupBox { Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_Ueberschrift, Dock = DockStyle.Left, Width = 340 };
            // The tree's view model wraps this same list instance, so adding or removing features
            // here shows in the tree through its ListChanged handler.
            MerkmalWerteSelectorView = new MerkmalWerteSelectorView { Dock = DockStyle.Fill, ViewModel = new MerkmalWerteSelectorViewModel(merkmale) };
            // The tree reports only non-null entries; this form clears the right side itself by
            // calling AuswahlLaden(null).
            MerkmalWerteSelectorView.OnSelectedItemChanged += AuswahlLaden;
            var btnAnlegen = new Button { Name = "btnAnlegen", Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_ButtonAnlegen_Text, AutoSize = true };
            btnAnlegen.Click += (sender, e) => MerkmalAnlegen();
            var btnHinzufuegen = new Button { Name = "btnHinzufuegen", Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_ButtonHinzufuegen_Text, AutoSize = true };
            btnHinzufuegen.Click += (sender, e) => WertHinzufuegen();
            var btnLoeschen = new Button { Name = "btnLoeschen", Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_ButtonLoeschen_Text, AutoSize = true };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var pnlMerkmaleButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlMerkmaleButtons.Controls.AddRange(new Control[] { btnAnlegen, btnHinzufuegen, btnLoeschen });
            gbMerkmale.Controls.Add(MerkmalWerteSelectorView);
            gbMerkmale.Controls.Add(pnlMerkmaleButtons);

            // The chosen language, the feature's properties and the value's texts.
            var lblSprache = new Label { Text = MerkmaleEinstellungenResources.MerkmalwertdefinierenGroupBox_LabelSprache_Text, Dock = DockStyle.Top, AutoSize = true };
            // Filled only on Load; DisplayMember shows each language's German name.
            _cbSprache = new ComboBox { Name = "cbSprache", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top, DisplayMember = nameof(cylatroSpracheused.cNameDeu) };
            // Also fires when Load selects the standard language, which happens before
            // AuswahlLaden(null) runs.
            _cbSprache.SelectedIndexChanged += (sender, e) => SpracheWechseln();
            // Locked until AuswahlLaden finds a feature to show.
            _gbMerkmal = new GroupBox { Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_Ueberschrift, Dock = DockStyle.Top, Height = 110, Enabled = false };
            var lblName = new Label { Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_GroupBoxBezeichnung_Ueberschrift, Dock = DockStyle.Top, AutoSize = true };
            _tbMerkmalName = new TextBox { Name = "tbMerkmalName", Dock = DockStyle.Top };
            _tbMerkmalName.TextChanged += (sender, e) =>
            {
                // The name is written in the feature's current SprachePK, which AuswahlLaden and
                // SpracheWechseln set before they fill the box.
                if (!_bLaedt && _merkmal != null)
                    _merkmal.Name = _tbMerkmalName.Text;
            };
            _cbMehrfachauswahl = new CheckBox { Name = "cbMehrfachauswahl", Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_Mehrfachauswahl_text, Dock = DockStyle.Top, AutoSize = true };
            _cbMehrfachauswahl.CheckedChanged += (sender, e) =>
            {
                if (!_bLaedt && _merkmal != null)
                    _merkmal.Mehrfachauswahl = _cbMehrfachauswahl.Checked;
            };
            _gbMerkmal.Controls.Add(_cbMehrfachauswahl);
            _gbMerkmal.Controls.Add(_tbMerkmalName);
            _gbMerkmal.Controls.Add(lblName);
            var gruppenView = new MerkmalGruppenSelectorViewWithViewModel { Dock = DockStyle.Top, Height = 150 };
            // The groups are read once here, and again only after the group management dialog.
            _gruppenSelector = new MerkmalGruppenSelectorControllerBase(gruppenView, new MerkmalGruppenSelectorViewModel { MerkmalGruppen = gruppenRepository.GetMerkmalGruppen() });
            gruppenView.OnGruppenVerwaltungClick += view =>
            {
                // The groups are read anew after the management, which may have added, renamed or removed some.
                new MerkmalGruppenController(_gruppenRepository).ShowDialog();
                _gruppenSelector.ViewModel.MerkmalGruppen = _gruppenRepository.GetMerkmalGruppen();
            };
            var gbWert = new GroupBox { Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalWertDefinieren_Ueberschrift, Dock = DockStyle.Fill };
            _werteAllgemeinEditorView = new WerteAllgemeinEditorViewWithViewModel { Dock = DockStyle.Fill };
            // The controller starts with an empty view model; SetDatasource later hands it the
            // selected value.
            _werteAllgemeinEditor = new WerteAllgemeinEditorControllerBase(_werteAllgemeinEditorView, new WerteAllgemeinEditorViewModel());
            // Enabled by AuswahlLaden only while a value is shown.
            _btnTexteUebernehmen = new Button { Name = "btnTexteUebernehmen", Text = MerkmaleEinstellungenResources.MerkmalwertdefinierenGroupBox_ButtonTexteUebernehmen_Text, AutoSize = true, Dock = DockStyle.Bottom, Enabled = false };
            _btnTexteUebernehmen.Click += (sender, e) => TexteUebernehmen();
            _seoEditorView = new SEOEditorView { Dock = DockStyle.Bottom, Height = 150, Text = MerkmaleEinstellungenResources.MerkmalwertdefinierenGroupBox_MetadatenGroupBox_Ueberschrift };
            // Gets the same value as the general editor, through its own controller and view
            // model.
            _werteSeoEditor = new WerteSeoEditorControllerBase(_seoEditorView, new SEOEditorViewModel());
            gbWert.Controls.Add(_werteAllgemeinEditorView);
            gbWert.Controls.Add(_seoEditorView);
            gbWert.Controls.Add(_btnTexteUebernehmen);
            var pnlEditor = new Panel { Dock = DockStyle.Fill };
            pnlEditor.Controls.Add(gbWert);
            pnlEditor.Controls.Add(gruppenView);
            pnlEditor.Controls.Add(_gbMerkmal);
            pnlEditor.Controls.Add(_cbSprache);
            pnlEditor.Controls.Add(lblSprache);

            var btnSpeichern = new Button { Name = "btnSpeichern", Text = MerkmaleEinstellungenResources.MerkmaleWerteForm_InitializeLocalizations_Speichern, AutoSize = true };
            btnSpeichern.Click += (sender, e) =>
            {
                // After a successful save, DialogResult OK closes the form, and OnFormClosing
                // skips its question. A failed save leaves the form open with the error shown.
                if (Speichern())
                    DialogResult = DialogResult.OK;
            };
            // Abbrechen closes through DialogResult Cancel, so OnFormClosing still asks about
            // unsaved changes.
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = MerkmaleEinstellungenResources.MerkmaleWerteForm_InitializeLocalizations_Abbrechen, AutoSize = true, DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnSpeichern });
            CancelButton = btnAbbrechen;

            // Docking places the last added control first: the header takes the top, the button
            // bar the bottom, the tree group the left, and pnlEditor, added first, fills the rest.
            Controls.Add(pnlEditor);
            Controls.Add(gbMerkmale);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) =>
            {
                // Every language from cylatroSpracheusedList goes into the box; selecting one
                // below triggers SpracheWechseln.
                _cbSprache.Items.AddRange(cylatroSpracheusedList.FindAll().Cast<object>().ToArray());
                int kStandard = cylatroSpracheusedList.Standard.kSprache;
                // Where no entry has the standard key, nothing is selected, and SprachePk still
                // falls back to the standard language.
                _cbSprache.SelectedItem = _cbSprache.Items.Cast<cylatroSpracheused>().FirstOrDefault(s => s.kSprache == kStandard);
                // Starts with nothing selected: the name box is empty, the feature group is locked
                // and both editors have no value.
                AuswahlLaden(null);
            };
            FormClosing += OnFormClosing;
        }

        /// <summary>The tree of features and values.</summary>
        public MerkmalWerteSelectorView MerkmalWerteSelectorView { get; }

        /// <summary>
        /// Resolved from the dependency resolver each time a message is shown.
        /// </summary>
        private static IMessageWindowService Meldungen => ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();

        /// <summary>
        /// The chosen language's key; while no language is selected, for example before Load fills
        /// the box, the standard language's key.
        /// </summary>
        private int SprachePk => (_cbSprache.SelectedItem as cylatroSpracheused)?.kSprache ?? cylatroSpracheusedList.Standard.kSprache;

        /// <summary>Shows the selected feature, and the selected value (none where a feature is selected).</summary>
        private void AuswahlLaden(IMerkmalWerteSelectorModel? auswahl)
        {
            var wert = auswahl as IWerteEditorModel;
            // For a selected value, the owning feature is looked up in the list. For a selected
            // feature, wert is null. For null, both are null, because the lookup's test is false
            // for every feature.
            _merkmal = auswahl as IMerkmalEditorModel ?? _merkmale.FirstOrDefault(m => wert != null && m.Werte.Contains(wert));
            _bLaedt = true;
            // The language is set before Name is read, so the box shows the name in the chosen
            // language.
            if (_merkmal != null)
                _merkmal.SprachePK = SprachePk;
            _tbMerkmalName.Text = _merkmal?.Name ?? "";
            _cbMehrfachauswahl.Checked = _merkmal?.Mehrfachauswahl ?? false;
            _gbMerkmal.Enabled = _merkmal != null;
            _bLaedt = false;
            // The group selector follows the shown feature and both editors the selected value,
            // each receiving null where there is none.
            _gruppenSelector.SetDatasource(_merkmal!);
            _werteAllgemeinEditor.SetDatasource(wert!);
            _werteSeoEditor.SetDatasource(wert!);
            // The editors' language is set only when they hold a value.
            if (wert != null)
            {
                _werteAllgemeinEditor.ChangeSprachePk(SprachePk);
                _werteSeoEditor.ChangeSprachePK(SprachePk);
                // The editors follow their view models; the language is the model's own, so they show it anew.
                _werteAllgemeinEditorView.Anzeigen();
                _seoEditorView.Anzeigen();
            }

            _btnTexteUebernehmen.Enabled = wert != null;
        }

        /// <summary>
        /// Takes the value and description in the language chosen in the dialog from the value chosen there into the
        /// shown value.
        /// </summary>
        private void TexteUebernehmen()
        {
            // The target is the value in the general editor; without one there is nothing to fill,
            // and the button is disabled then as well.
            if (_werteAllgemeinEditor.ViewModel.Model is not IWerteEditorModel ziel)
                return;
            var sprachen = cylatroSpracheusedList.FindAll().Cast<ISpracheUsed>().ToList();
            // The dialog gets its own view model over the same list, so its search and selection
            // leave the main tree alone; disposing the dialog unhooks its tree from the list.
            using var dialog = new WerteUebernehmenForm(new WerteUebernehmenViewModel(sprachen, new MerkmalWerteSelectorViewModel(_merkmale)));
            // Nothing is copied on cancel, when a feature rather than a value is chosen, when no
            // language is chosen, or when the source is the shown value itself.
            if (dialog.ShowDialog(this) != DialogResult.OK || dialog.Wert is not IWerteEditorModel quelle || dialog.Sprache == null || ReferenceEquals(quelle, ziel))
                return;
            // Both models give Wert and Beschreibung in their current SprachePK, so both are
            // switched to the dialog's language, the texts are copied, and both languages are
            // restored. For example, with the target shown in language 1 and language 2 chosen in
            // the dialog, the target's language 2 texts are replaced, and the editor stays on
            // language 1.
            int kQuelle = quelle.SprachePK;
            int kZiel = ziel.SprachePK;
            quelle.SprachePK = dialog.Sprache.kSprache;
            ziel.SprachePK = dialog.Sprache.kSprache;
            ziel.Wert = quelle.Wert;
            ziel.Beschreibung = quelle.Beschreibung;
            quelle.SprachePK = kQuelle;
            ziel.SprachePK = kZiel;
            // The copied texts become visible only where the dialog's language is the shown one.
            _werteAllgemeinEditorView.Anzeigen();
        }

        /// <summary>
        /// Runs on each change in the language box, including the first selection on Load.
        /// </summary>
        private void SpracheWechseln()
        {
            if (_merkmal != null)
            {
                // The name box is refilled in the new language without the handler writing it
                // back.
                _bLaedt = true;
                _merkmal.SprachePK = SprachePk;
                _tbMerkmalName.Text = _merkmal.Name;
                _bLaedt = false;
            }

            // The value editors follow the language only while they hold a value.
            if (_werteAllgemeinEditor.ViewModel.Model != null)
            {
                _werteAllgemeinEditor.ChangeSprachePk(SprachePk);
                _werteSeoEditor.ChangeSprachePK(SprachePk);
                // The editors follow their view models; the language is the model's own, so they show it anew.
                _werteAllgemeinEditorView.Anzeigen();
                _seoEditorView.Anzeigen();
            }
        }

        private void MerkmalAnlegen()
        {
            // The repository creates the feature with the default name; adding it to the list
            // rebuilds the tree before it is selected.
            IMerkmalEditorModel merkmal = _repository.NeuesMerkmal(MerkmaleEinstellungenResources.NeuesMerkmal_Standarbezeichnung);
            _merkmale.Add(merkmal);
            Auswaehlen(merkmal);
        }

        private void WertHinzufuegen()
        {
            // Needs a shown feature; when a value is selected, that is the value's owner, so the
            // new value goes there.
            if (_merkmal == null)
                return;
            Auswaehlen(_merkmal.NeuerWert(MerkmaleEinstellungenResources.NeuerWert_Standardbezeichung));
        }

        private void Auswaehlen(IMerkmalWerteSelectorModel eintrag)
        {
            // The selection is set before the rebuild so that SortTree marks the new node. The
            // tree's loading flag keeps that selection from being reported, so AuswahlLaden is
            // called here directly.
            MerkmalWerteSelectorView.ViewModel.SelectedItem = eintrag;
            MerkmalWerteSelectorView.SortTree();
            AuswahlLaden(eintrag);
        }

        /// <summary>Removes the selected value or feature; one that an article has stays, with a message.</summary>
        private void Loeschen()
        {
            IMerkmalWerteSelectorModel? auswahl = MerkmalWerteSelectorView.ViewModel.SelectedItem;
            if (auswahl == null)
                return;
            // A selected value is checked as a value; any other entry is treated as a feature.
            if (auswahl is IWerteEditorModel wert ? _repository.WirdVerwendet(wert) : _repository.WirdVerwendet((IMerkmalEditorModel)auswahl))
            {
                Meldungen.ShowMessage(MerkmaleEinstellungenResources.Fehlermeldung_MerkmalWirdBereitsVerwendet_Content,
                    MerkmaleEinstellungenResources.Fehlermeldung_MerkmalWirdBereitsVerwendet_Caption, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return;
            }

            // A value is removed from the shown feature, which AuswahlLaden set to the value's
            // owner; a feature is removed from the list.
            if (auswahl is IWerteEditorModel zuLoeschen)
                _merkmal?.Werte.Remove(zuLoeschen);
            else
                _merkmale.Remove((IMerkmalEditorModel)auswahl);
            // Clears the selection, rebuilds the tree and empties the right side.
            MerkmalWerteSelectorView.ViewModel.SelectedItem = null;
            MerkmalWerteSelectorView.SortTree();
            AuswahlLaden(null);
        }

        private bool Speichern()
        {
            try
            {
                // Features and values are saved first, then the group assignments. Any exception
                // is shown, and false keeps the form open or stops the closing.
                _merkmale.SyncToDatabase();
                _gruppenSelector.ViewModel.SyncToDatabase();
                return true;
            }
            catch (Exception ex)
            {
                lormeDor.cylatroErrorHandler.Show(ex);
                return false;
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // No question is asked after a successful save or when nothing changed: not the list
            // itself (features added or removed), not any feature, and not the group assignments.
            if (DialogResult == DialogResult.OK || !(_merkmale.HasChanged || _merkmale.Any(m => m.HasChanged) || _gruppenSelector.ViewModel.HasChanged))
                return;
            switch (Meldungen.ShowMessage(MerkmaleEinstellungenResources.AenderungenSpeichernMessageBox_Message, MerkmaleEinstellungenResources.AenderungenSpeichernMessageBox_Title,
                        MessageBoxButton.YesNoCancel, MessageBoxIcon.Question))
            {
                case CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes:
                    // Yes saves, and closing goes ahead only if saving succeeded.
                    e.Cancel = !Speichern();
                    break;
                // No closes and drops the changes.
                case CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No:
                    break;
                default:
                    // Any other answer, such as Cancel, keeps the form open.
                    e.Cancel = true;
                    break;
            }
        }
    }
}
