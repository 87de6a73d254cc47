/*
 * Lets the user set a period, a number of days to calculate for, a row limit and optional category
 * and warehouse filters, then fetches transfer suggestions from UmlagerungFBAVorschlaegeController
 * for the user and the source and target warehouses passed to the constructor. The suggestions
 * appear in a list whose quantities the user can edit. The constructor only builds the layout and
 * wires the buttons, and OnShown replaces the combo boxes' placeholder with the loaded choices.
 * GeneriereVorschlaege replaces the listed rows, MarkierteNullen sets the selected rows' quantity
 * to 0, and the caller reads the edited rows through Vorschlaege after the OK button has closed
 * the form.
 */
namespace melveFen.Forms.Umlagerung
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CYLATRO.Common.Forms.ListView;
    using melveFen.Forms.Umlagerung.Controller;
    using melveFen.Forms.Umlagerung.Model;
    using R = Resources.UmlagerungenResources;

    /// <summary>
    /// The FBA suggestions of a transfer into an Amazon warehouse: the period of sales, the days the demand is computed for,
    /// an optional category, a warehouse whose stocked articles alone are suggested and the most articles to list; the button
    /// computes the list (<see cref="UmlagerungFBAVorschlaegeController" />), whose quantities to transfer can be changed in
    /// place or set to 0 for the marked rows, and Übernehmen hands them to the editor. In no file of the first commit; written
    /// from <see cref="Controller.UmlagerungEditorController" />'s call and the dialog's resource texts (UmlagerungFBAVorschlaege_*).
    /// </summary>
    internal class UmlagerungFBAVorschlaege : talteNor.cylatroForm.cylatroForm
    {
        private readonly Label lblHeader = new Label { Dock = DockStyle.Top, Height = 40, Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold) };
        private readonly Panel pnlFilter = new Panel { Dock = DockStyle.Top, Height = 96 };
        /// <summary>
        /// NumericUpDown yields decimals. These ranges (1 to 3650 days, 1 to 100000 rows) keep the
        /// int casts in GeneriereVorschlaege in range and keep a zero or negative value from
        /// reaching the controller.
        /// </summary>
        private readonly NumericUpDown nudZeitraum = new NumericUpDown { Left = 180, Top = 6, Width = 70, Minimum = 1, Maximum = 3650, Value = 30, Name = "nudZeitraum" };
        private readonly NumericUpDown nudKalkulationTage = new NumericUpDown { Left = 180, Top = 36, Width = 70, Minimum = 1, Maximum = 3650, Value = 30, Name = "nudKalkulationTage" };
        private readonly NumericUpDown nudBegrenzen = new NumericUpDown { Left = 180, Top = 66, Width = 70, Minimum = 1, Maximum = 100000, Value = 100, Name = "nudBegrenzen" };
        private readonly ComboBox cbKategorie = new ComboBox { Left = 470, Top = 6, Width = 220, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbKategorie" };
        private readonly ComboBox cbWarenlager = new ComboBox { Left = 470, Top = 36, Width = 220, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbWarenlager" };
        private readonly Button btVorschlaegeGenerieren = new Button { Left = 470, Top = 64, Width = 220, Height = 26, Name = "btVorschlaegeGenerieren" };
        private readonly DataListView lvFBAVorschlaege = new DataListView { Dock = DockStyle.Fill, Name = "lvFBAVorschlaege" };
        /// <summary>
        /// With right-to-left flow the first button added sits at the right edge, so the
        /// constructor's order puts Abbrechen rightmost, then Übernehmen, then Nullen.
        /// </summary>
        private readonly FlowLayoutPanel pnlFooter = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button btnUebernehmen = new Button { Width = 110, DialogResult = DialogResult.OK, Name = "btnUebernehmen" };
        private readonly Button btnAbbrechen = new Button { Width = 110, DialogResult = DialogResult.Cancel, Name = "btnAbbrechen" };
        private readonly Button btnNullen = new Button { Width = 130, Name = "btnNullen" };
        /// <summary>
        /// It is built in the constructor because a field initializer cannot refer to another
        /// instance field. Its DataSource is the only store of the listed rows.
        /// </summary>
        private readonly TypedDataListView<UmlagerungFBAVorschlaegeModel> _vorschlaege;
        private readonly UmlagerungFBAVorschlaegeController _controller = new UmlagerungFBAVorschlaegeController();
        /// <summary>
        /// The form never reads these keys itself; it passes them unchanged to every controller
        /// call that generates suggestions.
        /// </summary>
        private readonly int _kUser;
        private readonly int _kQuellLager;
        private readonly int _kZielLager;

        public UmlagerungFBAVorschlaege(int kUser, int kQuellLager, int kZielLager)
        {
            _kUser = kUser;
            _kQuellLager = kQuellLager;
            _kZielLager = kZielLager;
            _vorschlaege = new TypedDataListView<UmlagerungFBAVorschlaegeModel>(lvFBAVorschlaege);
            Text = R.UmlagerungFBAVorschlaege_InitializeComponent_pnlHeader_Text;
            lblHeader.Text = R.UmlagerungFBAVorschlaege_InitializeComponent_pnlHeader_Description;
            lvFBAVorschlaege.EmptyListMessage = R.UmlagerungFBAVorschlaege_InitializeComponent_lvFBAVorschlaege_EmptyListMessage;
            btVorschlaegeGenerieren.Text = R.UmlagerungFBAVorschlaege_InitializeComponent_btVorschlaegeGenerieren_Text;
            btnUebernehmen.Text = R.UmlagerungFBAVorschlaege_InitializeLocalizations_OkButton_Text_Übernehmen;
            btnAbbrechen.Text = R.UmlagerungFBAVorschlaege_InitializeLocalizations_AbortButton_Text_Abbrechen;
            btnNullen.Text = R.UmlagerungFBAVorschlaege_InitializeLocalizations_Custom1Button_Text_Markierte__Nullen;
            // This placeholder is the only item until OnShown runs; while it is selected,
            // Schluessel reads it as 0.
            cbKategorie.Items.Add(R.UmlagerungFBAVorschlaege_UmlagerungFBAVorschlaege_ComboBoxItem_Text_DatenWerdenGeladen);
            cbWarenlager.Items.Add(R.UmlagerungFBAVorschlaege_UmlagerungFBAVorschlaege_ComboBoxItem_Text_DatenWerdenGeladen);
            pnlFilter.Controls.AddRange(new Control[]
            {
                Beschriftung(R.UmlagerungFBAVorschlaege_InitializeComponent_lblZeitraum_Text, 12, 8), nudZeitraum,
                Beschriftung(R.UmlagerungFBAVorschlaege_InitializeComponent_lblKalkluationTage_Text, 12, 38), nudKalkulationTage,
                Beschriftung(R.UmlagerungFBAVorschlaege_InitializeComponent_Begrenzen_auf, 12, 68), nudBegrenzen,
                Beschriftung(R.UmlagerungFBAVorschlaege_InitializeComponent_Artikel_aus_Kategorie, 280, 8), cbKategorie,
                Beschriftung(R.UmlagerungFBAVorschlaege_InitializeComponent_Artikel_mit_Bestand_im_Warenlager, 280, 38), cbWarenlager,
                btVorschlaegeGenerieren
            });
            pnlFooter.Controls.AddRange(new Control[] { btnAbbrechen, btnUebernehmen, btnNullen });
            // Docking runs from the last added control to the first. The footer, header and filter
            // panel therefore take their edges first, and the list, added first, fills only what
            // is left.
            Controls.Add(lvFBAVorschlaege);
            Controls.Add(pnlFilter);
            Controls.Add(lblHeader);
            Controls.Add(pnlFooter);
            ClientSize = new System.Drawing.Size(1000, 560);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnAbbrechen;
            btVorschlaegeGenerieren.Click += (_, _) => GeneriereVorschlaege();
            btnNullen.Click += (_, _) => MarkierteNullen();
        }

        /// <summary>The suggestions as listed (with the quantities changed in the list).</summary>
        public List<UmlagerungFBAVorschlaegeModel> Vorschlaege => _vorschlaege.DataSource?.ToList() ?? new List<UmlagerungFBAVorschlaegeModel>();

        /// <summary>
        /// The choices load before base.OnShown, so handlers of Shown already see the filled boxes.
        /// </summary>
        protected override void OnShown(System.EventArgs e)
        {
            FuelleAuswahl(cbKategorie, R.UmlagerungFBAVorschlaege_OnShown_ComboBoxItem_Text_AlleKategorien, _controller.LadeKategorien());
            FuelleAuswahl(cbWarenlager, R.UmlagerungFBAVorschlaege_OnShown_ComboBoxItem_Text_AlleWarenlager, _controller.LadeWarenlager());
            base.OnShown(e);
        }

        private void GeneriereVorschlaege()
        {
            // The new data source replaces the whole list, so quantities edited in the previous
            // result are lost. A combo box left on its first entry passes key 0.
            _vorschlaege.DataSource = _controller.GeneriereVorschlaege(_kUser, _kQuellLager, _kZielLager, (int)nudZeitraum.Value, (int)nudKalkulationTage.Value,
                Schluessel(cbKategorie), Schluessel(cbWarenlager), (int)nudBegrenzen.Value);
        }

        private void MarkierteNullen()
        {
            List<UmlagerungFBAVorschlaegeModel> vorschlaege = Vorschlaege;
            // The selection is copied before the loop changes any row. With nothing selected, no
            // quantity changes, but the list is still rebound.
            foreach (UmlagerungFBAVorschlaegeModel vorschlag in _vorschlaege.SelectedItems.ToList())
            {
                vorschlag.MengeUmzulagernd = 0;
            }

            // Clearing the source and then assigning the list taken before the change makes the
            // view bind its rows again, so the zeroed quantities are drawn.
            _vorschlaege.DataSource = null;
            _vorschlaege.DataSource = vorschlaege;
        }

        private static Label Beschriftung(string text, int left, int top) => new Label { Text = text, Left = left, Top = top, Width = 160 };

        /// <summary>
        /// Key 0 with the 'all' text comes first and is selected by default; each loaded pair
        /// follows, shown by its Value. Clearing first drops the placeholder and any earlier
        /// entries.
        /// </summary>
        private static void FuelleAuswahl(ComboBox auswahl, string alle, Dictionary<int, string> eintraege)
        {
            auswahl.Items.Clear();
            auswahl.Items.Add(new KeyValuePair<int, string>(0, alle));
            foreach (KeyValuePair<int, string> eintrag in eintraege)
            {
                auswahl.Items.Add(eintrag);
            }

            auswahl.DisplayMember = "Value";
            auswahl.SelectedIndex = 0;
        }

        /// <summary>
        /// For example, the entry {12, text} gives 12. The placeholder string or no selection gives
        /// 0, the same key as the 'all' entry.
        /// </summary>
        private static int Schluessel(ComboBox auswahl) => auswahl.SelectedItem is KeyValuePair<int, string> eintrag ? eintrag.Key : 0;
    }
}
