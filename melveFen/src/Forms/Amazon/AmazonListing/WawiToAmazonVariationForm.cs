/*
 * Builds a grid with a read-only column of Wawi variations and a combo-box column of Amazon
 * variation names, filled from the pairs passed to the constructor. GetMappings reads the grid
 * back as pairs. TakeSelectedVariationen empties the choice of the selected rows and returns their
 * Wawi names. The delete button raises LoeschenButtonClick. Save and cancel close the dialog
 * through their DialogResult alone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing.Resources;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// The Wawi's variations, one row each, with the Amazon variation each is mapped to, for the user to choose. Laid out
    /// in code from its texts in AmazonListingResources.
    /// </summary>
    public class WawiToAmazonVariationForm : Form
    {
        /// <summary>
        /// Without AllowUserToAddRows = false the grid would keep an empty new-row placeholder, and
        /// GetMappings would return it as an extra pair of empty strings.
        /// </summary>
        private readonly DataGridView dataGridViewVariationen = new DataGridView
        {
            Name = "dataGridViewVariationen", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Button buttonSpeichern = new Button { Name = "buttonSpeichern", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private readonly Button buttonLoeschen = new Button { Name = "buttonLoeschen", Dock = DockStyle.Left };
        private readonly Button buttonAbbrechen = new Button { Name = "buttonAbbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        /// <param name="mappings">Each Wawi variation with the name of the Amazon variation it is mapped to ("": none).</param>
        /// <param name="amazonVariationen">The names of the Amazon variations to choose from.</param>
        public WawiToAmazonVariationForm(IEnumerable<KeyValuePair<string, string>> mappings, IEnumerable<string> amazonVariationen)
        {
            InitializeComponent();
            var auswahl = new DataGridViewComboBoxColumn
            {
                Name = "AmazonVariation",
                HeaderText = AmazonListingResources.WawiToAmazonVariationsColumnDefinitions_ListViewColumn_Amazon_Variationen
            };
            // The empty item is the "none" choice. A combo cell whose value is not in Items raises
            // a DataError, so "" must be offered too.
            auswahl.Items.Add("");
            auswahl.Items.AddRange(amazonVariationen.Cast<object>().ToArray());
            dataGridViewVariationen.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "WawiVariation", ReadOnly = true,
                HeaderText = AmazonListingResources.WawiToAmazonVariationsColumnDefinitions_ListViewColumn_CYLATRO_Wawi_Variationen
            });
            dataGridViewVariationen.Columns.Add(auswahl);
            foreach (KeyValuePair<string, string> mapping in mappings)
            {
                // A mapped name not offered in the list is shown as "". For example, ("Farbe",
                // "Color") with "Color" missing from amazonVariationen becomes the row ("Farbe",
                // "").
                dataGridViewVariationen.Rows.Add(mapping.Key, auswahl.Items.Contains(mapping.Value) ? mapping.Value : "");
            }
            buttonLoeschen.Click += (sender, e) => LoeschenButtonClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised on Löschen: the selected rows' mappings are to be deleted.
        /// </summary>
        public event EventHandler LoeschenButtonClick;

        /// <summary>
        /// Each Wawi variation with the name of the Amazon variation chosen for it ("": none).
        /// </summary>
        public List<KeyValuePair<string, string>> GetMappings()
        {
            // EndEdit commits a combo cell still being edited. Otherwise the user's last choice
            // would not yet be in the cell values read below.
            dataGridViewVariationen.EndEdit();
            return dataGridViewVariationen.Rows.Cast<DataGridViewRow>()
                .Select(row => new KeyValuePair<string, string>(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value))).ToList();
        }

        /// <summary>
        /// The Wawi variations of the selected rows, whose choice is emptied.
        /// </summary>
        public List<string> TakeSelectedVariationen()
        {
            var variationen = new List<string>();
            // A row counts when the row itself or any of its cells is selected, so clicking a
            // single combo cell is enough.
            foreach (DataGridViewRow row in dataGridViewVariationen.Rows.Cast<DataGridViewRow>().Where(row => row.Selected || row.Cells.Cast<DataGridViewCell>().Any(cell => cell.Selected)))
            {
                variationen.Add(Convert.ToString(row.Cells[0].Value));
                // The row stays in the grid with no choice, so a later GetMappings returns "" for
                // it.
                row.Cells[1].Value = "";
            }
            return variationen;
        }

        /// <summary>
        /// The grid is added before the panel and the header. WinForms docks the last-added control
        /// first, so the header and the button panel take their edges before the grid fills the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            Name = nameof(WawiToAmazonVariationForm);
            Text = AmazonListingResources.WawiToAmazonVariationForm_Form_Text;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 420);
            buttonSpeichern.Text = AmazonListingResources.WawiToAmazonVariationForm_Button_Speichern;
            buttonLoeschen.Text = AmazonListingResources.WawiToAmazonVariationForm_Button_Loeschen;
            buttonAbbrechen.Text = AmazonListingResources.WawiToAmazonVariationForm_Button_Abbrechen;
            var dialogHeader = new WPF.DialogHeader.DialogHeader
            {
                Dock = DockStyle.Top,
                Size = new Size(560, 50),
                HeaderTitle = AmazonListingResources.WawiToAmazonVariationForm_Header_Title,
                HeaderDescription = AmazonListingResources.WawiToAmazonVariationForm_Header_Description,
                HotlinkTitle = AmazonListingResources.WawiToAmazonVariationForm_Header_Hotlink_Title
            };
            var panelButtons = new Panel { Name = "panelButtons", Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
            panelButtons.Controls.Add(buttonSpeichern);
            panelButtons.Controls.Add(buttonAbbrechen);
            panelButtons.Controls.Add(buttonLoeschen);
            Controls.Add(dataGridViewVariationen);
            Controls.Add(panelButtons);
            Controls.Add(dialogHeader);
            AcceptButton = buttonSpeichern;
            CancelButton = buttonAbbrechen;
        }
    }
}
