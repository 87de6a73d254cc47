using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.AmazonProduktseitenMigration;

partial class AmazonProduktseitenMigrationView
{
    private IContainer components;
    private privaNix.cylatroDialogHeader Header;
    private privaNix.cylatroDialogFooter Footer;
    private TableLayoutPanel tlpMigration;
    private DataListView lvGroups;

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(AmazonProduktseitenMigrationView));
        this.Header = new privaNix.cylatroDialogHeader();
        this.Footer = new privaNix.cylatroDialogFooter();
        this.tlpMigration = new TableLayoutPanel();
        this.lvGroups = new DataListView();
        this.tlpMigration.SuspendLayout();
        this.SuspendLayout();
        //
        // Header
        //
        this.Header.Description = "Bitte wählen Sie Flat File und Produkttyp für bestehende Produktseiten aus.";
        this.Header.Dock = DockStyle.Top;
        this.Header.HelpText = "Dokumentation";
        this.Header.HelpUrl = null;
        this.Header.Location = new Point(0, 0);
        this.Header.Margin = new Padding(0);
        this.Header.Name = "Header";
        this.Header.Size = new Size(800, 50);
        this.Header.TabIndex = 0;
        this.Header.Text = "Migration von Amazon Produktseiten";
        //
        // Footer
        //
        this.Footer.BackColor = SystemColors.Control;
        this.Footer.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("Footer.Buttons"));
        this.Footer.Dock = DockStyle.Bottom;
        this.Footer.Location = new Point(0, 408);
        this.Footer.Name = "Footer";
        this.Footer.Size = new Size(800, 42);
        this.Footer.TabIndex = 1;
        //
        // tlpMigration
        //
        this.tlpMigration.ColumnCount = 1;
        this.tlpMigration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpMigration.Controls.Add(this.lvGroups, 0, 0);
        this.tlpMigration.Dock = DockStyle.Fill;
        this.tlpMigration.Location = new Point(0, 50);
        this.tlpMigration.Name = "tlpMigration";
        this.tlpMigration.RowCount = 1;
        this.tlpMigration.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpMigration.Size = new Size(800, 358);
        this.tlpMigration.TabIndex = 2;
        //
        // lvGroups
        //
        this.lvGroups.AllowRearrangingDragAndDrop = false;
        this.lvGroups.AutoSelectAddedItem = true;
        this.lvGroups.AutoSelectFirstItem = true;
        this.lvGroups.AutoSelectNextItemAfterRemoval = true;
        this.lvGroups.CheckBoxes = false;
        this.lvGroups.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        this.lvGroups.DataMember = string.Empty;
        this.lvGroups.DataSource = null;
        this.lvGroups.Dock = DockStyle.Fill;
        this.lvGroups.EditCommand = null;
        this.lvGroups.EmptyListMessage = "Keine Einträge vorhanden.";
        this.lvGroups.Filter = null;
        this.lvGroups.InfoText = null;
        this.lvGroups.IsLoading = false;
        this.lvGroups.Location = new Point(3, 3);
        this.lvGroups.MultiSelect = true;
        this.lvGroups.Name = "lvGroups";
        this.lvGroups.RemoveCommand = null;
        this.lvGroups.SelectedItem = null;
        this.lvGroups.Size = new Size(794, 352);
        this.lvGroups.TabIndex = 0;
        //
        // AmazonProduktseitenMigrationView
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(800, 450);
        this.Controls.Add(this.tlpMigration);
        this.Controls.Add(this.Footer);
        this.Controls.Add(this.Header);
        this.Name = "AmazonProduktseitenMigrationView";
        this.Text = "Amazon Produktseiten";
        this.tlpMigration.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
