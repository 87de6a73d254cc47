/*
 * Edits the values of one article's Amazon items in a two-column grid. There is one row for each
 * row of the group's template whose Id resolves to an item. Each row keeps its item in Tag. Values
 * are written back to the items only when the form closes with OK, so cancelling leaves every item
 * as it was.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing.Resources;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// The listing of one article in a category: one row a field of the category's template with the value that goes to
    /// Amazon; the required fields in bold, the fields with valid values as a choice. Laid out in code from its texts in
    /// AmazonListingResources.
    /// </summary>
    public class AmazonListingBasisForm : Form, IAmazonListingBasisForm
    {
        private readonly IAmazonGroup _amazonGroup;
        /// <summary>
        /// The first column holds the caption and the second the value; FillItems adds both
        /// columns.
        /// </summary>
        private readonly DataGridView dataGridViewItems = new DataGridView
        {
            Name = "dataGridViewItems", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Button buttonOk = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private readonly Button buttonAbbrechen = new Button { Name = "buttonAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public AmazonListingBasisForm(IAmazonGroup amazonGroup)
        {
            _amazonGroup = amazonGroup;
            InitializeComponent();
            FillItems();
            FormClosing += (sender, e) =>
            {
                // Only an OK result copies the grid into the items; any other way of closing
                // discards the edits.
                if (DialogResult == DialogResult.OK)
                {
                    TakeValues();
                }
            };
        }

        private void FillItems()
        {
            dataGridViewItems.Columns.Add(new DataGridViewTextBoxColumn { Name = nameof(AmazonItem.DisplayName), ReadOnly = true });
            dataGridViewItems.Columns.Add(new DataGridViewTextBoxColumn { Name = nameof(AmazonItem.Wert) });
            // Rows follow the template's row order, and a template Id that GetItemWithId cannot
            // resolve yields no row.
            foreach (AmazonItem item in _amazonGroup.Vorlage.Rows.Cast<System.Data.DataRow>()
                         .Select(row => _amazonGroup.GetItemWithId(System.Convert.ToString(row[nameof(AmazonItem.Id)]))).Where(item => item != null))
            {
                // The caption falls back to the item's Id where the display name is empty.
                int index = dataGridViewItems.Rows.Add(string.IsNullOrEmpty(item.DisplayName) ? item.Id : item.DisplayName, item.Wert);
                DataGridViewRow row = dataGridViewItems.Rows[index];
                row.Tag = item;
                // Disabled items stay visible but cannot be edited.
                row.ReadOnly = !item.IsEnabled;
                row.Cells[0].ToolTipText = item.DefinitionUndVerwendung;
                if (item.IsErfordelich)
                {
                    row.Cells[0].Style.Font = new Font(dataGridViewItems.Font, FontStyle.Bold);
                }
                // Items with valid values get a drop-down instead of free text, and the empty
                // first entry lets the user clear the value.
                if (item.GueltigeWerte.Count > 0)
                {
                    var auswahl = new DataGridViewComboBoxCell();
                    auswahl.Items.Add("");
                    foreach (var wert in item.GueltigeWerte)
                    {
                        auswahl.Items.Add(wert.Key);
                    }
                    // A combo box cell raises a DataError for a value that is not among its
                    // entries, so a stored value outside the valid keys is shown as empty.
                    auswahl.Value = item.GueltigeWerte.Any(wert => wert.Key == item.Wert) ? item.Wert : "";
                    row.Cells[1] = auswahl;
                }
            }
        }

        /// <summary>
        /// The values of the rows go to their items.
        /// </summary>
        private void TakeValues()
        {
            // Commits a cell still being edited, so that its new value is read below rather than
            // the one before the edit.
            dataGridViewItems.EndEdit();
            // Each row's second cell goes back to its item; a null cell becomes an empty string
            // through Convert.ToString.
            foreach (DataGridViewRow row in dataGridViewItems.Rows)
            {
                ((AmazonItem)row.Tag).Wert = System.Convert.ToString(row.Cells[1].Value);
            }
        }

        private void InitializeComponent()
        {
            Name = nameof(AmazonListingBasisForm);
            Text = AmazonListingResources.AmazonListingBasisForm_InitializeDialogHeader__Title_;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(700, 520);
            var dialogHeader = new WPF.DialogHeader.DialogHeader
            {
                Dock = DockStyle.Top,
                Size = new Size(700, 50),
                HeaderTitle = AmazonListingResources.AmazonListingBasisForm_InitializeDialogHeader__Title_,
                HeaderDescription = AmazonListingResources.AmazonListingBasisForm_InitializeDialogHeader_Konfiguriermn_Sie_welche_Informationen_zu_Amazon_übermittelt_werden_sollen_,
                HotlinkTitle = AmazonListingResources.AmazonListingBasisForm_InitializeDialogHeader_Dokumentation
            };
            var panelButtons = new Panel { Name = "panelButtons", Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
            panelButtons.Controls.Add(buttonOk);
            panelButtons.Controls.Add(buttonAbbrechen);
            Controls.Add(dataGridViewItems);
            Controls.Add(panelButtons);
            Controls.Add(dialogHeader);
            AcceptButton = buttonOk;
            CancelButton = buttonAbbrechen;
        }
    }
}
