/*
 * Lists article values in a grid, each beside a drop-down of the valid values of its item, and
 * returns only the pairs the user completed. SetMapItems fills the grid and keeps each MapItem in
 * its row's Tag, and after the dialog GetMappedValues reads the choices back. The form itself
 * writes nothing to the items.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing.Resources;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// Asks for the Amazon value of each article value to map: one row a value with the choice of its item's valid values.
    /// Laid out in code with the texts of the value mappings' form (AmazonListingResources).
    /// </summary>
    public class MinimalWawiToAmazonValueForm : Form
    {
        private readonly DataGridView dataGridViewWerte = new DataGridView
        {
            Name = "dataGridViewWerte", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Button buttonOk = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private readonly Button buttonAbbrechen = new Button { Name = "buttonAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public MinimalWawiToAmazonValueForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the values to map, each with the valid values of its item.
        /// </summary>
        public void SetMapItems(IEnumerable<MapItem> mapItems)
        {
            // Each call replaces the rows shown before.
            dataGridViewWerte.Rows.Clear();
            foreach (MapItem mapItem in mapItems)
            {
                // The second cell stays empty here and is replaced by a combo box cell below.
                int index = dataGridViewWerte.Rows.Add(mapItem.WawiWert, null);
                DataGridViewRow row = dataGridViewWerte.Rows[index];
                row.Tag = mapItem;
                // The entries are the empty choice followed by the keys of the item's valid
                // values, and every row starts on the empty choice.
                var auswahl = new DataGridViewComboBoxCell();
                auswahl.Items.Add("");
                foreach (var wert in mapItem.Item.GueltigeWerte)
                {
                    auswahl.Items.Add(wert.Key);
                }
                auswahl.Value = "";
                row.Cells[1] = auswahl;
            }
        }

        /// <summary>
        /// The values the user mapped, with the Amazon value chosen for each.
        /// </summary>
        public List<KeyValuePair<MapItem, string>> GetMappedValues()
        {
            // Commits an open edit so that the last choice is read.
            dataGridViewWerte.EndEdit();
            // Rows still on the empty choice are left out: of three rows with one chosen, the list
            // holds one pair.
            return dataGridViewWerte.Rows.Cast<DataGridViewRow>()
                .Select(row => new KeyValuePair<MapItem, string>((MapItem)row.Tag, System.Convert.ToString(row.Cells[1].Value)))
                .Where(wert => !string.IsNullOrEmpty(wert.Value)).ToList();
        }

        private void InitializeComponent()
        {
            Name = nameof(MinimalWawiToAmazonValueForm);
            Text = AmazonListingResources.WawiToAmazonValueForm_Form_Text;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 360);
            var dialogHeader = new WPF.DialogHeader.DialogHeader
            {
                Dock = DockStyle.Top,
                Size = new Size(520, 50),
                HeaderTitle = AmazonListingResources.WawiToAmazonValueForm_Header_Title,
                HeaderDescription = AmazonListingResources.WawiToAmazonValueForm_Header_Description,
                HotlinkTitle = AmazonListingResources.WawiToAmazonValueForm_Header_Hotlink_Title
            };
            dataGridViewWerte.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "columnWawi", HeaderText = AmazonListingResources.IWawiToAmazonValueColumnDefinitions_ListViewColumn_CYLATRO_Wawi, ReadOnly = true
            });
            dataGridViewWerte.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "columnAmazon", HeaderText = AmazonListingResources.IWawiToAmazonValueColumnDefinitions_ListViewColumn_Amazon
            });
            var panelButtons = new Panel { Name = "panelButtons", Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
            panelButtons.Controls.Add(buttonOk);
            panelButtons.Controls.Add(buttonAbbrechen);
            Controls.Add(dataGridViewWerte);
            Controls.Add(panelButtons);
            Controls.Add(dialogHeader);
            AcceptButton = buttonOk;
            CancelButton = buttonAbbrechen;
        }
    }
}
