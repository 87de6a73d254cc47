/*
 * The dialog builds its controls in code. Setting ViewModel fills the header, the subcategory
 * count and the target list, and Run reads the checkboxes and AttachToCategory once the dialog
 * returns OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.KategorieLoeschen
{
    /// <summary>
    /// The dialog that deletes a category: the category and its subcategories, whether the subcategories stay, what
    /// happens with the articles that are in no other category (deleted with the Amazon and workflow options of the
    /// article deletion, or attached to another category); OK confirms.
    /// </summary>
    internal class KategorieLoeschenView : talteNor.cylatroForm.cylatroForm, IKategorieLoeschenView
    {
        /// <summary>The entry of <see cref="cmbZielkategorie"/> that deletes the articles instead of attaching them.</summary>
        private static readonly KeyValuePair<string, string> ArtikelLoeschen = new KeyValuePair<string, string>(string.Empty, "(Artikel löschen)");

        private IKategorieLoeschenViewModel viewModel;
        private cylatroDialogHeader dialogHeader;
        private Label lblUnterkategorien;
        private CheckBox cbUnterkategorienNichtLoeschen;
        private ComboBox cmbZielkategorie;
        private CheckBox cbAmazonBestandNullen;
        private CheckBox cbAmazonAngeboteEntfernen;
        private CheckBox cbWorkflowAusfuehren;
        private cylatroDialogFooter dialogFooter;

        /// <summary>
        /// OK and Cancel get their DialogResult and become the accept and cancel buttons, so Enter
        /// and Esc close the dialog with the matching result.
        /// </summary>
        public KategorieLoeschenView()
        {
            InitializeComponent();
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            AcceptButton = ok;
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            CancelButton = cancel;
        }

        public IKategorieLoeschenViewModel ViewModel
        {
            get => viewModel;
            // Set this before showing the dialog. Each call replaces the list, and the delete
            // entry is always first and preselected, so by default the articles are deleted.
            set
            {
                viewModel = value;
                dialogHeader.Description = value.Kategorie;
                // The count includes indirect subcategories.
                lblUnterkategorien.Text = string.Format("Unterkategorien: {0}", value.AnzahlUnterkategorien);
                cmbZielkategorie.Items.Clear();
                cmbZielkategorie.Items.Add(ArtikelLoeschen);
                cmbZielkategorie.Items.AddRange(value.Zielkategorien.Cast<object>().ToArray());
                cmbZielkategorie.SelectedIndex = 0;
            }
        }

        public bool DontDeleteSubCategories
        {
            get => cbUnterkategorienNichtLoeschen.Checked;
            set => cbUnterkategorienNichtLoeschen.Checked = value;
        }

        public bool SetAmazonBestandZero
        {
            get => cbAmazonBestandNullen.Checked;
            set => cbAmazonBestandNullen.Checked = value;
        }

        public bool RemoveProductsFromAmazon
        {
            get => cbAmazonAngeboteEntfernen.Checked;
            set => cbAmazonAngeboteEntfernen.Checked = value;
        }

        public bool ExecuteWorkflowProductDeleted
        {
            get => cbWorkflowAusfuehren.Checked;
            set => cbWorkflowAusfuehren.Checked = value;
        }

        /// <summary>The key of the chosen category as text; empty when the articles are deleted.</summary>
        public string AttachToCategory
        {
            get => cmbZielkategorie.SelectedItem is KeyValuePair<string, string> oZiel ? oZiel.Key : string.Empty;
            // A null value is treated as empty and selects the delete entry.
            set => cmbZielkategorie.SelectedItem = cmbZielkategorie.Items.Cast<KeyValuePair<string, string>>().FirstOrDefault(oZiel => oZiel.Key == (value ?? string.Empty));
        }

        /// <summary>
        /// The workflow box starts checked. The fill panel is added before the header and footer,
        /// so docking gives it only the space those two leave.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Name = nameof(dialogHeader), Text = "Kategorie löschen" };
            lblUnterkategorien = new Label { AutoSize = true, Name = nameof(lblUnterkategorien) };
            cbUnterkategorienNichtLoeschen = new CheckBox { AutoSize = true, Text = "Unterkategorien nicht löschen (eine Ebene höher hängen)", Name = nameof(cbUnterkategorienNichtLoeschen) };
            cmbZielkategorie = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 420, DisplayMember = "Value", Name = nameof(cmbZielkategorie) };
            cbAmazonBestandNullen = new CheckBox { AutoSize = true, Text = "Amazon-Bestand der Artikel auf 0 setzen", Name = nameof(cbAmazonBestandNullen) };
            cbAmazonAngeboteEntfernen = new CheckBox { AutoSize = true, Text = "Artikel bei Amazon entfernen", Name = nameof(cbAmazonAngeboteEntfernen) };
            cbWorkflowAusfuehren = new CheckBox { AutoSize = true, Checked = true, Text = "Workflow \"Artikel gelöscht\" ausführen", Name = nameof(cbWorkflowAusfuehren) };
            var pnlEinstellungen = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            pnlEinstellungen.Controls.AddRange(new Control[]
            {
                lblUnterkategorien, cbUnterkategorienNichtLoeschen,
                new Label { AutoSize = true, Text = "Artikel, die in keiner anderen Kategorie sind, hängen in:" }, cmbZielkategorie,
                cbAmazonBestandNullen, cbAmazonAngeboteEntfernen, cbWorkflowAusfuehren
            });
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "Löschen"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, null));
            Controls.Add(pnlEinstellungen);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(460, 340);
            Name = nameof(KategorieLoeschenView);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Kategorie löschen";
        }
    }
}
