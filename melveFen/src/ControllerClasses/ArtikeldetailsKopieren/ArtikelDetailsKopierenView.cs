/*
 * A dialog for copying article details. Its upper pane is a grid of copy areas with an Append and
 * a Replace checkbox column, and its lower pane lists the target articles with their copy state.
 * Setting DataSource builds one grid row per area, tags each row with its area, and subscribes to
 * the target list so that the list view is rebuilt on every change. Checkbox edits are committed
 * at once, and the cell-changed handler writes the chosen mode into the area. The add and remove
 * buttons only raise events, and the subscriber changes the targets. The footer closes the dialog
 * with OK or Cancel.
 */
namespace melveFen.ControllerClasses.ArtikeldetailsKopieren
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using melveFen.Models.MVCModels.ArtikeldetailsKopieren;
    using melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;
    using privaNix;
    using talteNor.cylatroForm;

    /// <summary>
    /// The dialog for copying details of one article to other articles (the first commit holds its interface
    /// <see cref="IArtikelDetailsKopierenView"/> and no view): the detail areas with a column for each mode, the target
    /// articles with the state of their copy, buttons to add and remove targets, and the footer's copy and abort.
    /// </summary>
    internal class ArtikelDetailsKopierenView : cylatroForm, IArtikelDetailsKopierenView
    {
        /// <summary>
        /// These are grid column indices. Column 0 is the read-only name, and 1 and 2 follow the
        /// order in which the columns are added in the constructor, so reordering the columns means
        /// changing these values.
        /// </summary>
        private const int SpalteHinzufuegen = 1;
        private const int SpalteErsetzen = 2;

        private readonly DataGridView StrategienGrid;
        private readonly CheckBox AlleCheckBox;
        private readonly ListView ZielArtikelListView;
        private readonly Button ArtikelHinzufuegenButton;
        private readonly Button ArtikelEntfernenButton;
        private readonly cylatroDialogFooter DialogFooter;
        /// <summary>
        /// The model is kept so that the setter can unsubscribe from the previous model's list,
        /// which stops an old model from still redrawing this view.
        /// </summary>
        private ArtikelDetailsKopierenViewModel _dataSource;
        private bool _vererbenModus;

        public ArtikelDetailsKopierenView()
        {
            StrategienGrid = new DataGridView
            {
                Name = nameof(StrategienGrid),
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            StrategienGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = ArtikelDetailsKopierenModelResources.SpalteName_Ueberschrift, ReadOnly = true, FillWeight = 200 });
            StrategienGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = ArtikelDetailsKopierenModelResources.SpalteHinzufuegen_Ueberschrift });
            StrategienGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = ArtikelDetailsKopierenModelResources.SpalteErsetzen_Ueberschrift });
            StrategienGrid.CellValueChanged += OnModusGeaendert;
            // A checkbox cell commits its value only when it loses focus. Committing while the
            // cell is dirty makes CellValueChanged, and with it the area's mode, follow each click
            // at once.
            StrategienGrid.CurrentCellDirtyStateChanged += (sender, e) =>
            {
                if (StrategienGrid.IsCurrentCellDirty)
                    StrategienGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };

            AlleCheckBox = new CheckBox { Name = nameof(AlleCheckBox), Text = ArtikelDetailsKopierenModelResources.SpalteAlle_Ueberschrift, Dock = DockStyle.Top };
            // SetzeAlle writes cell values, which raise CellValueChanged, so the areas' modes
            // change through OnModusGeaendert.
            AlleCheckBox.CheckedChanged += (sender, e) => SetzeAlle(AlleCheckBox.Checked);

            ZielArtikelListView = new ListView { Name = nameof(ZielArtikelListView), Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = true };
            ZielArtikelListView.Columns.Add(ArtikelDetailsKopierenModelResources.SpalteArtikelnummer_Ueberschrift, 150);
            ZielArtikelListView.Columns.Add(ArtikelDetailsKopierenModelResources.SpalteBezeichnung_Ueberschrift, 250);
            ZielArtikelListView.Columns.Add(ArtikelDetailsKopierenModelResources.SpalteStatus_Ueberschrift, 150);

            ArtikelHinzufuegenButton = new Button { Name = nameof(ArtikelHinzufuegenButton), Text = "Artikel hinzufügen…", AutoSize = true };
            ArtikelHinzufuegenButton.Click += (sender, e) => OnSelectTargetArtikel?.Invoke();
            ArtikelEntfernenButton = new Button { Name = nameof(ArtikelEntfernenButton), Text = "Entfernen", AutoSize = true };
            // Each item's Tag holds its target, as set in ZeigeZielArtikel. The selected targets
            // are handed over as a list, and the subscriber does the removal.
            ArtikelEntfernenButton.Click += (sender, e) => OnRemoveSelected?.Invoke(ZielArtikelListView.SelectedItems.Cast<ListViewItem>()
                .Select(item => (ArtikelDetailsKopierenTargetArtikelColumnDefinition)item.Tag).ToList());

            var oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            oButtons.Controls.Add(ArtikelHinzufuegenButton);
            oButtons.Controls.Add(ArtikelEntfernenButton);

            // The Fill control is added to each panel first, so that controls added later, which
            // dock first, take their edge before it fills the rest.
            var oTeilung = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            oTeilung.Panel1.Controls.Add(StrategienGrid);
            oTeilung.Panel1.Controls.Add(AlleCheckBox);
            oTeilung.Panel2.Controls.Add(ZielArtikelListView);
            oTeilung.Panel2.Controls.Add(oButtons);

            DialogFooter = new cylatroDialogFooter { Name = nameof(DialogFooter), Dock = DockStyle.Bottom };
            DialogFooter.Buttons.Add(new cylatroFooterItem { Name = "Kopieren", Type = cylatroFooterType.OK });
            DialogFooter.Buttons.Add(new cylatroFooterItem { Name = "Abbrechen", Type = cylatroFooterType.Abort });
            // Giving the footer buttons a DialogResult makes a click end ShowDialog with OK or
            // Cancel, which the caller acts on.
            DialogFooter.getButton(cylatroFooterType.OK).DialogResult = DialogResult.OK;
            DialogFooter.getButton(cylatroFooterType.Abort).DialogResult = DialogResult.Cancel;

            Name = nameof(ArtikelDetailsKopierenView);
            ClientSize = new Size(600, 560);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(oTeilung);
            Controls.Add(DialogFooter);
        }

        /// <summary>
        /// Raised without arguments by the add button; the subscriber picks the articles and adds
        /// them to the model's targets.
        /// </summary>
        public event Action OnSelectTargetArtikel;

        public event Action<IEnumerable<ArtikelDetailsKopierenTargetArtikelColumnDefinition>> OnRemoveSelected;

        public ArtikelDetailsKopierenViewModel DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource != null)
                    _dataSource.TargetArtikel.ListChanged -= OnZielArtikelGeaendert;
                _dataSource = value;
                // The value must not be null, since its source article is read at once to build
                // the title.
                Text = value.SourceArtikel.Artikelnummer + " " + value.SourceArtikel.Name;
                // Clearing first makes a second assignment replace the rows instead of adding to
                // them.
                StrategienGrid.Rows.Clear();
                foreach (IArtikelDetailCopyStrategy oStrategie in value.Strategies)
                {
                    // Values are given in column order, and a box is ticked only for the mode the
                    // area already has. For example, an area in Replace gives (name, false, true),
                    // and an area in None gives both boxes clear.
                    int nZeile = StrategienGrid.Rows.Add(oStrategie.DisplayName, oStrategie.Mode == CopyMode.Append, oStrategie.Mode == CopyMode.Replace);
                    DataGridViewRow oZeile = StrategienGrid.Rows[nZeile];
                    oZeile.Tag = oStrategie;
                    // A mode the area does not offer cannot be chosen.
                    oZeile.Cells[SpalteHinzufuegen].ReadOnly = !oStrategie.AvailableModes.Contains(CopyMode.Append);
                    oZeile.Cells[SpalteErsetzen].ReadOnly = !oStrategie.AvailableModes.Contains(CopyMode.Replace);
                }
                // The subscription comes after the rows are filled, and the targets are shown once
                // right away.
                value.TargetArtikel.ListChanged += OnZielArtikelGeaendert;
                ZeigeZielArtikel();
            }
        }

        /// <summary>
        /// In inherit mode the targets are the ones handed over (the variation children): none is added or removed.
        /// </summary>
        public bool VererbenModus
        {
            get => _vererbenModus;
            set
            {
                _vererbenModus = value;
                // Hiding the two buttons is all this flag does here.
                ArtikelHinzufuegenButton.Visible = !value;
                ArtikelEntfernenButton.Visible = !value;
            }
        }

        private void OnModusGeaendert(object sender, DataGridViewCellEventArgs e)
        {
            // The header row reports index -1, and the name column holds no mode, so only the two
            // checkbox columns change an area.
            if (e.RowIndex < 0 || (e.ColumnIndex != SpalteHinzufuegen && e.ColumnIndex != SpalteErsetzen))
                return;
            DataGridViewRow oZeile = StrategienGrid.Rows[e.RowIndex];
            // Mono reports the values of a row while it is added, before it holds its area.
            if (!(oZeile.Tag is IArtikelDetailCopyStrategy oStrategie))
                return;
            // Trace: ticking Replace on an area in Append sets Replace and then clears the Append
            // cell. That raises this handler again with false for Append, and since the mode is no
            // longer Append it stays Replace.
            bool bGewaehlt = (bool)oZeile.Cells[e.ColumnIndex].Value;
            CopyMode eModus = e.ColumnIndex == SpalteHinzufuegen ? CopyMode.Append : CopyMode.Replace;
            if (bGewaehlt)
                oStrategie.Mode = eModus;
            else if (oStrategie.Mode == eModus)
                oStrategie.Mode = CopyMode.None;
            // One mode an area: choosing one clears the other.
            int nAndereSpalte = e.ColumnIndex == SpalteHinzufuegen ? SpalteErsetzen : SpalteHinzufuegen;
            if (bGewaehlt && (bool)oZeile.Cells[nAndereSpalte].Value)
                oZeile.Cells[nAndereSpalte].Value = false;
        }

        /// <summary>
        /// Chooses (or clears) every area, each in the widest mode it offers: replacing.
        /// </summary>
        private void SetzeAlle(bool bAlle)
        {
            foreach (DataGridViewRow oZeile in StrategienGrid.Rows)
            {
                var oStrategie = (IArtikelDetailCopyStrategy)oZeile.Tag;
                // An area that offers only Append gets its Append box set. Clearing a box sets the
                // mode to None only if the mode was that box's mode.
                CopyMode eModus = oStrategie.AvailableModes.Contains(CopyMode.Replace) ? CopyMode.Replace : oStrategie.AvailableModes.FirstOrDefault();
                oZeile.Cells[eModus == CopyMode.Append ? SpalteHinzufuegen : SpalteErsetzen].Value = bAlle;
            }
        }

        private void OnZielArtikelGeaendert(object sender, ListChangedEventArgs e)
        {
            ZeigeZielArtikel();
        }

        private void ZeigeZielArtikel()
        {
            // Updates are held off while the list is rebuilt from scratch, which also drops the
            // current selection.
            ZielArtikelListView.BeginUpdate();
            ZielArtikelListView.Items.Clear();
            foreach (ArtikelDetailsKopierenTargetArtikelColumnDefinition oZiel in _dataSource.TargetArtikel)
                ZielArtikelListView.Items.Add(new ListViewItem(new[] { oZiel.Artikelnummer, oZiel.Bezeichnung, oZiel.Status }) { Tag = oZiel });
            ZielArtikelListView.EndUpdate();
        }
    }
}
