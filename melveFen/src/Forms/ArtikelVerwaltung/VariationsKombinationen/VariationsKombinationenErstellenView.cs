/*
 * Shows a parent's variation values as a checked list and its combinations in a grid, and turns
 * user input into action state: checked values, marked rows and the option controls are pushed
 * into the actions and the model as they change. The model and the grid's list are set from
 * outside, and until a model arrives the list, the grid and create-all stay disabled. Rows can
 * colour their own cells through a render hook, and visibility changes are reported as an event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.ControllerClasses.VariationsKombinationen;
using melveFen.Models.MVCModels.VariationsKombinationen;
using talteNor.Actions;

namespace melveFen.Forms.ArtikelVerwaltung.VariationsKombinationen
{
    /// <summary>
    /// The variation combinations of a parent article: its variations' values to choose from (with the options of the
    /// article numbers) above, its children and the new combinations below, whose number, name, EAN and prices can be
    /// edited before they are saved.
    /// </summary>
    public class VariationsKombinationenErstellenView : UserControl, IVariationsKombinationenErstellenView
    {
        /// <summary>
        /// Null until a model is assigned; the option handlers write into it only when it is set.
        /// </summary>
        private VariationsKombinationenErstellenViewModel _dataSource;
        private BindingList<VariationsKombinationUebersichtDefinition> _uebersicht;
        private ListView lvAuswahl;
        private NumericUpDown nudStellen;
        private CheckBox cbArtNrAusWerten;
        private CheckBox cbBilderVomVater;
        private Button btnErstellen;
        private Button btnAlleErstellen;
        private Button btnLoeschen;
        private Button btnVererben;
        private DataGridView dgvUebersicht;

        public VariationsKombinationenErstellenView()
        {
            InitializeComponent();
            CreateVariationsCombinationen.Bind(btnErstellen);
            // Create-all is fired from a plain click handler rather than bound like the other
            // buttons.
            btnAlleErstellen.Click += (sender, e) => CreateAllVariations.Fire();
            DeleteSelectedVariationsKombinationen.Bind(btnLoeschen);
            Vererben.Bind(btnVererben);
            // Rebuilds the whole selection on each check change from the item tags, which the
            // model setter fills with the value objects.
            lvAuswahl.ItemChecked += (sender, e) => CreateVariationsCombinationen.SelectedItems =
                lvAuswahl.CheckedItems.Cast<ListViewItem>().Select(item => (VariationsKombinationAuswahlColumnDefinition)item.Tag).ToList();
            dgvUebersicht.SelectionChanged += (sender, e) =>
            {
                // Rows whose bound item is not an overview definition are dropped, so the three
                // actions below all see the same filtered list.
                List<VariationsKombinationUebersichtDefinition> markiert = dgvUebersicht.SelectedRows.Cast<DataGridViewRow>()
                    .Select(row => row.DataBoundItem).OfType<VariationsKombinationUebersichtDefinition>().ToList();
                DeleteSelectedVariationsKombinationen.SelectedItems = markiert;
                // The first marked row, or null when none is marked.
                SelectedItemChanged.Element = markiert.FirstOrDefault();
                Vererben.Element = markiert;
            };
            dgvUebersicht.CellFormatting += (sender, e) =>
            {
                // Header cells (row index -1) and rows that don't render themselves keep the
                // grid's default styling.
                if (e.RowIndex < 0 || !(dgvUebersicht.Rows[e.RowIndex].DataBoundItem is IListViewCustomRendering zeile))
                    return;
                // The row starts from the grid's default back colour and may change it for the
                // named column; whatever colour it leaves is applied to the cell.
                var args = new ListViewRenderArgs { ColumnName = dgvUebersicht.Columns[e.ColumnIndex].DataPropertyName, BackgroundColor = dgvUebersicht.DefaultCellStyle.BackColor };
                zeile.BeforeRender(args);
                e.CellStyle.BackColor = args.BackgroundColor;
            };
            // Before a model is assigned, changes to the options are not stored anywhere.
            nudStellen.ValueChanged += (sender, e) => { if (_dataSource != null) _dataSource.AnzahlStellen = (int)nudStellen.Value; };
            cbArtNrAusWerten.CheckedChanged += (sender, e) => { if (_dataSource != null) _dataSource.ArtNrAusVariationswerten = cbArtNrAusWerten.Checked; };
            cbBilderVomVater.CheckedChanged += (sender, e) => { if (_dataSource != null) _dataSource.BilderVomVaterVererben = cbBilderVomVater.Checked; };
            SetEnabled(false);
        }

        public event Action<bool> ViewVisibleChanged;

        public cylatroAction<VariationsKombinationAuswahlColumnDefinition> CreateVariationsCombinationen { get; } =
            new cylatroAction<VariationsKombinationAuswahlColumnDefinition>(items => items != null && items.Count > 0);

        public cylatroAction<VariationsKombinationUebersichtDefinition> DeleteSelectedVariationsKombinationen { get; } =
            new cylatroAction<VariationsKombinationUebersichtDefinition>(items => items != null && items.Count > 0);

        public cylatroAction<VariationsKombinationUebersichtDefinition> PicturePreview { get; } = new cylatroAction<VariationsKombinationUebersichtDefinition>();

        public ElementAction<VariationsKombinationUebersichtDefinition> SelectedItemChanged { get; } = new ElementAction<VariationsKombinationUebersichtDefinition>();

        public SimpleAction CreateAllVariations { get; } = new SimpleAction();

        public ElementAction<IList<VariationsKombinationUebersichtDefinition>> Vererben { get; } =
            new ElementAction<IList<VariationsKombinationUebersichtDefinition>>(items => items != null && items.Count > 0);

        public ElementAction<UpdateOptions> RenameChildArtikel { get; } = new ElementAction<UpdateOptions>();

        public bool FireCreateAllVariationsOnStartup { get; set; }

        /// <summary>
        /// The parent's model: its values fill the choice and its options the controls; the controls are enabled.
        /// </summary>
        public VariationsKombinationenErstellenViewModel DataSource
        {
            get => _dataSource;
            set
            {
                // The model is stored before the controls are set, so their change handlers write
                // the shown values back into it.
                _dataSource = value;
                lvAuswahl.BeginUpdate();
                lvAuswahl.Items.Clear();
                // A null model yields an empty choice.
                foreach (VariationsKombinationAuswahlColumnDefinition wert in value?.Auswahl ?? new List<VariationsKombinationAuswahlColumnDefinition>())
                    lvAuswahl.Items.Add(new ListViewItem(new[] { wert.Variation, wert.Bezeichnung }) { Tag = wert });
                lvAuswahl.EndUpdate();
                if (value != null)
                {
                    // Clamps into the control's 1 to 10 range, since setting an out-of-range value
                    // would throw. A model holding 12 shows 10, and if that changes the control's
                    // value, the handler writes 10 back.
                    nudStellen.Value = Math.Max(nudStellen.Minimum, Math.Min(nudStellen.Maximum, value.AnzahlStellen));
                    cbArtNrAusWerten.Checked = value.ArtNrAusVariationswerten;
                    cbBilderVomVater.Checked = value.BilderVomVaterVererben;
                }
                SetEnabled(value != null);
            }
        }

        public BindingList<VariationsKombinationUebersichtDefinition> VariationsKombinationenUebersicht
        {
            get => _uebersicht;
            set
            {
                _uebersicht = value;
                dgvUebersicht.DataSource = value;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Reports the new visibility to subscribers after the base handling.
            ViewVisibleChanged?.Invoke(Visible);
        }

        /// <summary>
        /// Switches create-all on both its button and its action; the other buttons and the option
        /// controls are left as they are.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            btnAlleErstellen.Enabled = enabled;
            CreateAllVariations.Enabled = enabled;
            lvAuswahl.Enabled = enabled;
            dgvUebersicht.Enabled = enabled;
        }

        private void InitializeComponent()
        {
            lvAuswahl = new ListView { Name = "lvAuswahl", CheckBoxes = true, View = View.Details, FullRowSelect = true, Location = new Point(8, 8), Size = new Size(360, 150) };
            lvAuswahl.Columns.Add("Variation", 160);
            lvAuswahl.Columns.Add("Wert", 160);
            var lblStellen = new Label { Text = "Stellen der fortlaufenden Nummer:", Location = new Point(380, 10), AutoSize = true };
            nudStellen = new NumericUpDown { Name = "nudStellen", Minimum = 1, Maximum = 10, Value = 3, Location = new Point(380, 30), Width = 60 };
            cbArtNrAusWerten = new CheckBox { Name = "cbArtNrAusWerten", Text = "Artikelnummer aus den Variationswerten", Location = new Point(380, 60), AutoSize = true };
            cbBilderVomVater = new CheckBox { Name = "cbBilderVomVater", Text = "Bilder vom Vaterartikel übernehmen", Location = new Point(380, 80), AutoSize = true };
            btnErstellen = new Button { Name = "btnErstellen", Text = "Gewählte Kombinationen erstellen", Location = new Point(380, 100), Width = 240 };
            btnAlleErstellen = new Button { Name = "btnAlleErstellen", Text = "Alle Kombinationen erstellen", Location = new Point(380, 130), Width = 240 };
            dgvUebersicht = new DataGridView
            {
                Name = "dgvUebersicht", AutoGenerateColumns = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, Location = new Point(8, 170), Size = new Size(760, 260),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
            btnLoeschen = new Button { Name = "btnLoeschen", Text = "Markierte löschen", Location = new Point(8, 438), Width = 160, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnVererben = new Button { Name = "btnVererben", Text = "Vom Vaterartikel übernehmen", Location = new Point(176, 438), Width = 200, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.AddRange(new Control[] { lvAuswahl, lblStellen, nudStellen, cbArtNrAusWerten, cbBilderVomVater, btnErstellen, btnAlleErstellen, dgvUebersicht, btnLoeschen, btnVererben });
            Name = "VariationsKombinationenErstellenView";
            Size = new Size(776, 470);
        }
    }
}
