// Written: the unit management window; the first commit holds its texts (EinheitenVerwaltungRessources) and the
// interfaces of its lists and editors, but not the window itself.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.Einheiten.Selector;
using prireTec.classes.Models.Einheit.Mass;
using privaNix;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.Einheiten
{
    /// <summary>
    /// Sales units and measuring units on two tabs, each with its list (left) and the selected unit's codes and names per
    /// language (right). OK checks both kinds and saves them; Abbrechen with changes asks whether to discard them.
    /// </summary>
    public class EinheitenVerwaltungForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// True only while Laden copies view model values into the text boxes. The TextChanged
        /// handlers check it so that a value just shown is not written back into the view model as
        /// if it had been typed.
        /// </summary>
        private bool _bLaedt;

        /// <summary>
        /// Builds both tabs in code and wires each editor both ways: typing in a box sets the
        /// editor view model's property, and any PropertyChanged of that view model refreshes all
        /// of its boxes and the group's Enabled state. The form itself does not handle list
        /// selection; the selectors reach the editors through IEinheitenVerwaltungViewModel.
        /// </summary>
        public EinheitenVerwaltungForm(IEinheitenVerwaltungViewModel viewModel)
        {
            ViewModel = viewModel;
            Name = nameof(EinheitenVerwaltungForm);
            Text = EinheitenVerwaltungRessources.InitializeLocalizations_Dialog_Ueberschrift;
            Size = new System.Drawing.Size(820, 520);
            var oHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Text = EinheitenVerwaltungRessources.InitializeLocalizations_Header_Title, Description = EinheitenVerwaltungRessources.InitializeLocalizations_Header_Description };

            VerkaufsEinheitenSelectorView = new VerkaufsEinheitenSelectorView { Dock = DockStyle.Fill, ViewModel = viewModel.VerkaufsEinheitSelectorViewModel };
            var tbVkUnitCode = new TextBox { Name = "tbVkUnitCode", Dock = DockStyle.Top };
            // The grid stays bound to this one list object for the window's life, so only changes
            // to that list's contents change what the grid shows.
            var dgvVkNamen = Namenstabelle("dgvVkNamen", viewModel.VerkaufsEinheitEditorViewModel.VerkaufseinheitSprachenListViewItems,
                EinheitenVerwaltungRessources.VerkaufsEinheitenEditorTabelle_SpaltenUeberschrift_Sprache, EinheitenVerwaltungRessources.VerkaufsEinheitenEditorTabelle_SpaltenUeberschrift_Name);
            // The grid goes first so it fills what is left, and the label comes after its box so
            // it is laid out first and sits above it.
            var gbVkEditor = Gruppe(EinheitenVerwaltungRessources.InitializeLocalizations_GroupBoxVerkaufseinheitenAender_Ueberschrift, dgvVkNamen, tbVkUnitCode,
                new Label { Text = EinheitenVerwaltungRessources.VerkaufsEinheitenEditorTabelle_SpaltenUeberschrift_UnitCode, Dock = DockStyle.Top, AutoSize = true });
            tbVkUnitCode.TextChanged += (sender, e) =>
            {
                if (!_bLaedt)
                    viewModel.VerkaufsEinheitEditorViewModel.UnitCode = tbVkUnitCode.Text;
            };
            // Runs on every property change of the editor, not just CurrentEinheit, and rewrites
            // the code box each time; Laden keeps that rewrite from going back through
            // TextChanged.
            viewModel.VerkaufsEinheitEditorViewModel.PropertyChanged += (sender, e) =>
                Laden(() =>
                {
                    tbVkUnitCode.Text = viewModel.VerkaufsEinheitEditorViewModel.UnitCode;
                    // With no current unit, for example after the selected unit was deleted, the
                    // whole editor group is greyed out.
                    gbVkEditor.Enabled = viewModel.VerkaufsEinheitEditorViewModel.CurrentEinheit != null;
                });
            // Stays disabled until the editor first reports a current unit.
            gbVkEditor.Enabled = false;

            MassEinheitenSelectorView = new MassEinheitenSelectorView { Dock = DockStyle.Fill, ViewModel = viewModel.MassEinheitSelectorViewModel };
            var tbDisplayCode = new TextBox { Name = "tbDisplayCode", Dock = DockStyle.Top };
            var tbMassUnitCode = new TextBox { Name = "tbMassUnitCode", Dock = DockStyle.Top };
            new ToolTip().SetToolTip(tbMassUnitCode, EinheitenVerwaltungRessources.MassEinheitein_UnitCode_ToolTip);
            var dgvMassNamen = Namenstabelle("dgvMassNamen", viewModel.MassEinheitEditorViewModel.MasseinheitSprachenListViewItems,
                EinheitenVerwaltungRessources.MassEinheitenEditorTabelle_SpaltenUeberschrift_Sprache, EinheitenVerwaltungRessources.MassEinheitenEditorTabelle_SpaltenUeberschrift_Name);
            // From top to bottom this gives: unit label, display code box, unit-code label,
            // unit-code box, then the names grid filling the rest.
            var gbMassEditor = Gruppe(EinheitenVerwaltungRessources.InitializeLocalizations_MassseinheitenEditorGroupBox_Ueberschrift, dgvMassNamen, tbMassUnitCode,
                new Label { Text = EinheitenVerwaltungRessources.MassEinheitenEditorListe_InitializeLocalizations_LabelUnitCode, Dock = DockStyle.Top, AutoSize = true }, tbDisplayCode,
                new Label { Text = EinheitenVerwaltungRessources.MassEinheitenEditorListe_InitializeLocalizations_LabelEinheit, Dock = DockStyle.Top, AutoSize = true });
            tbDisplayCode.TextChanged += (sender, e) =>
            {
                if (!_bLaedt)
                    viewModel.MassEinheitEditorViewModel.DisplayCode = tbDisplayCode.Text;
            };
            tbMassUnitCode.TextChanged += (sender, e) =>
            {
                if (!_bLaedt)
                    viewModel.MassEinheitEditorViewModel.UnitCode = tbMassUnitCode.Text;
            };
            // Both code boxes are refreshed together, whichever property changed.
            viewModel.MassEinheitEditorViewModel.PropertyChanged += (sender, e) =>
                Laden(() =>
                {
                    tbDisplayCode.Text = viewModel.MassEinheitEditorViewModel.DisplayCode;
                    tbMassUnitCode.Text = viewModel.MassEinheitEditorViewModel.UnitCode;
                    gbMassEditor.Enabled = viewModel.MassEinheitEditorViewModel.CurrentEinheit != null;
                    // A unit given with the database keeps its codes: only its names are changed.
                    tbDisplayCode.ReadOnly = tbMassUnitCode.ReadOnly = (viewModel.MassEinheitEditorViewModel.CurrentEinheit as MassEinheit)?.IstVorgegeben == true;
                });
            gbMassEditor.Enabled = false;

            var tabs = new TabControl { Name = "tabEinheiten", Dock = DockStyle.Fill };
            // Each tab puts its list, wrapped in its own group box, on the left and its editor on
            // the right.
            tabs.TabPages.Add(Seite(EinheitenVerwaltungRessources.InitializeLocalizations_VerkaufseinheitenTab_Text,
                Gruppe(EinheitenVerwaltungRessources.InitializeLocalizations_GroupBoxVerkaufseinheitenAuswaehlen_Ueberschrift, VerkaufsEinheitenSelectorView), gbVkEditor));
            tabs.TabPages.Add(Seite(EinheitenVerwaltungRessources.InitializeLocalizations_MasseinheitenTab_Text,
                Gruppe(EinheitenVerwaltungRessources.InitializeLocalizations_MassseinheitenSelectorGroupBox_Ueberschrift, MassEinheitenSelectorView), gbMassEditor));

            var oFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = "OK" });
            oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
            oFooter.AssignToForm(this);
            DialogFooter = oFooter;

            // The Fill-docked tabs are added first, so the footer and header, added after them,
            // claim the bottom and top edges and the tabs take the space between.
            Controls.Add(tabs);
            Controls.Add(oFooter);
            Controls.Add(oHeader);
            // Every close of the window goes through OnFormClosing, which decides from
            // DialogResult whether to save or to ask.
            FormClosing += OnFormClosing;
        }

        public IEinheitenVerwaltungViewModel ViewModel { get; }

        internal VerkaufsEinheitenSelectorView VerkaufsEinheitenSelectorView { get; }

        internal MassEinheitenSelectorView MassEinheitenSelectorView { get; }

        /// <summary>The footer with OK and Cancel.</summary>
        public cylatroDialogFooter DialogFooter { get; }

        /// <summary>
        /// Resolved from the default dependency resolver on each use rather than kept in a field.
        /// </summary>
        private static IMessageWindowService Meldungen => ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();

        private static DataGridView Namenstabelle(string cName, IBindingList zeilen, string cSprache, string cEinheit)
        {
            // Two columns bound by property name to the rows' Sprache and Name;
            // AutoGenerateColumns is off, so no other row property appears. Only the name column
            // can be edited, and rows can be neither added nor deleted, so the languages come from
            // the bound list alone.
            var tabelle = new DataGridView { Name = cName, Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false };
            tabelle.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Sprache", HeaderText = cSprache, ReadOnly = true, Width = 150 });
            tabelle.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = cEinheit, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            tabelle.DataSource = zeilen;
            return tabelle;
        }

        /// <summary>
        /// Adds the controls in the order given. WinForms docks a container's children from the
        /// last added to the first, so among Top-docked controls a later one ends up higher, and a
        /// Fill control given first takes only the space that remains.
        /// </summary>
        private static GroupBox Gruppe(string cText, params Control[] inhalt)
        {
            var gruppe = new GroupBox { Text = cText, Dock = DockStyle.Fill };
            gruppe.Controls.AddRange(inhalt);
            return gruppe;
        }

        private static TabPage Seite(string cText, Control liste, Control editor)
        {
            // The left panel starts 300 pixels wide, and the list and the editor each fill their
            // own panel.
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 300 };
            split.Panel1.Controls.Add(liste);
            split.Panel2.Controls.Add(editor);
            var seite = new TabPage(cText);
            seite.Controls.Add(split);
            return seite;
        }

        private void Laden(Action anzeigen)
        {
            // The flag is set only around the callback, so only text changes that the callback
            // itself causes are ignored by the TextChanged handlers.
            _bLaedt = true;
            anzeigen();
            _bLaedt = false;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // After OK the window stays open unless Speichern both validates and saves.
            if (DialogResult == DialogResult.OK)
            {
                e.Cancel = !Speichern();
                return;
            }

            // There are unsaved changes if either unit list or any unit in it reports HasChanged.
            // Only then is the question asked.
            bool bGeaendert = ViewModel.VerkaufsEinheitSelectorViewModel.EinheitList.HasChanged || ViewModel.VerkaufsEinheitSelectorViewModel.EinheitList.Any(einheit => einheit.HasChanged)
                || ViewModel.MassEinheitSelectorViewModel.EinheitList.HasChanged || ViewModel.MassEinheitSelectorViewModel.EinheitList.Any(einheit => einheit.HasChanged);
            // Without changes the window closes without asking. With changes it closes only on
            // Yes, which discards them, because nothing is saved on this path.
            e.Cancel = bGeaendert && Meldungen.ShowMessage(EinheitenVerwaltungRessources.ButtonAbbrechenClick_UngespeicherteAenderungenMessageBox_Message,
                           EinheitenVerwaltungRessources.InitializeLocalizations_Dialog_Ueberschrift, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                       != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes;
        }

        /// <summary>Checks both unit kinds, each with its own message, and saves them; false leaves the window open.</summary>
        private bool Speichern()
        {
            // Sales units are validated first; a non-empty string is the message. The first kind
            // that fails stops the check before anything is saved, so neither kind is written
            // while either one is invalid.
            string cFehler = ViewModel.VerkaufsEinheitSelectorViewModel.Validate();
            if (cFehler.Length > 0)
            {
                Meldungen.ShowMessage(cFehler, EinheitenVerwaltungRessources.VerkaufseinheitenValidationError_Baloon_Title, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return false;
            }

            cFehler = ViewModel.MassEinheitSelectorViewModel.Validate();
            if (cFehler.Length > 0)
            {
                Meldungen.ShowMessage(cFehler, EinheitenVerwaltungRessources.MasseinheitenValidationError_Baloon_Title, MessageBoxButton.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                // Both kinds are saved in one view model call.
                ViewModel.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                // The exception's message is put after the fixed text on a new line, and the
                // window stays open so the user can press OK again or cancel.
                Meldungen.ShowMessage(EinheitenVerwaltungRessources.Speichern_MessageBoxFehler_Message + Environment.NewLine + ex.Message,
                    EinheitenVerwaltungRessources.InitializeLocalizations_Dialog_Ueberschrift, MessageBoxButton.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
