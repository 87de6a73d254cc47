/*
 * Shows the name of a group's current template, adding its marketplace's name where the database
 * gateway finds that marketplace. It offers the marketplace's active groups as targets in one
 * drop-down, each entry showing the group name with its product type. OK is enabled only while a
 * group is selected, and the caller reads the choice from SelectedAmazonGroup.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing.Resources;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// Chooses the group (flat file and product type) that the self-made product pages of a group move to
    /// (AmazonListingMigrationController). Laid out in code from its texts in AmazonListingResources: the current
    /// template's name, and the active groups of the marketplace.
    /// </summary>
    public class AmazonListingMigrationForm : Form
    {
        private readonly WPF.DialogHeader.DialogHeader dialogHeader = new WPF.DialogHeader.DialogHeader();
        private readonly Label labelAktuelleVorlage = new Label { Name = "labelAktuelleVorlage", AutoSize = true };
        private readonly ComboBox comboBoxGruppe = new ComboBox { Name = "comboBoxGruppe", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button buttonOk = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button buttonAbbrechen = new Button { Name = "buttonAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// The groups offered are the group gateway's active ones of the marketplace; the database gateway names the
        /// marketplace.
        /// </summary>
        public AmazonListingMigrationForm(IAmazonGroupGateway amazonGroupGateway, IAmazonDatabaseGateway amazonDatabaseGateway, string groupName, int plattformKey)
        {
            InitializeComponent();
            ICylatroPlattform plattform = amazonDatabaseGateway.GetPlattform(plattformKey);
            // A marketplace key the gateway does not resolve leaves the parenthesised name off.
            labelAktuelleVorlage.Text = AmazonListingResources.AmazonListingMigrationForm_AmazonListingMigrationForm_Aktuelle_Vorlage__ + " " + groupName
                + (plattform == null ? string.Empty : " (" + plattform.cName + ")");
            // Sorted by name and then by product type, so groups of one name stay together.
            List<cylatroPf_amazon_group> gruppen = amazonGroupGateway.GetActiveAmazonGroupsForPlattform(plattformKey).Cast<cylatroPf_amazon_group>()
                .OrderBy(group => group.cName).ThenBy(group => group.ProductTypeName).ToList();
            // Attached before the data source is set, so the entries are formatted from their
            // first display. Showing the product type lets groups of the same name be told apart.
            comboBoxGruppe.Format += (sender, e) =>
            {
                if (e.ListItem is cylatroPf_amazon_group group)
                {
                    e.Value = group.cName + " – " + group.ProductTypeName;
                }
            };
            comboBoxGruppe.DataSource = gruppen;
            // Keeps OK in step with the selection. The line below covers the selection the data
            // source made before this handler was attached.
            comboBoxGruppe.SelectedIndexChanged += (sender, e) => buttonOk.Enabled = SelectedAmazonGroup != null;
            buttonOk.Enabled = SelectedAmazonGroup != null;
        }

        /// <summary>
        /// The group chosen; null where the marketplace has no other active group.
        /// </summary>
        public ICylatroPfAmazonGroup SelectedAmazonGroup => comboBoxGruppe.SelectedItem as cylatroPf_amazon_group;

        private void InitializeComponent()
        {
            Name = nameof(AmazonListingMigrationForm);
            Text = AmazonListingResources.AmazonListingMigrationForm_InitializeDialogHeader_Selbsterstellte_Produktseiten;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            dialogHeader.Dock = DockStyle.Top;
            dialogHeader.Size = new Size(460, 50);
            dialogHeader.HeaderTitle = AmazonListingResources.AmazonListingMigrationForm_InitializeDialogHeader_Migration_der_Vorlage;
            dialogHeader.HeaderDescription = AmazonListingResources.AmazonListingMigrationForm_InitializeDialogHeader_Wählen_Sie_Flat_File_und_Produkttyp_aus_;
            dialogHeader.HotlinkTitle = AmazonListingResources.AmazonListingMigrationForm_InitializeDialogHeader_Dokumentation;
            labelAktuelleVorlage.Location = new Point(12, 65);
            comboBoxGruppe.Location = new Point(12, 92);
            comboBoxGruppe.Width = 433;
            buttonOk.Location = new Point(289, 140);
            buttonAbbrechen.Location = new Point(370, 140);
            Controls.Add(labelAktuelleVorlage);
            Controls.Add(comboBoxGruppe);
            Controls.Add(buttonOk);
            Controls.Add(buttonAbbrechen);
            Controls.Add(dialogHeader);
            AcceptButton = buttonOk;
            CancelButton = buttonAbbrechen;
        }
    }
}
