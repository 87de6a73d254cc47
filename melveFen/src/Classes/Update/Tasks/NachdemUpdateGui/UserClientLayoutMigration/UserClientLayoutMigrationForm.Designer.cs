#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using privaNix;
using CYLATRO.Common.Forms.ListView;

#endregion

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration;

internal partial class UserClientLayoutMigrationForm
{
    private IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(UserClientLayoutMigrationForm));
        this.Header = new cylatroDialogHeader();
        this.Footer = new cylatroDialogFooter();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.dataListView1 = new DataListView();
        this.descriptionTextBox1 = new DescriptionTextBox();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // Header
        // 
        this.Header.Description = "Bitte wählen Sie für jeden Benutzer aus, von welchem Computer Sie die Einstellungen übernehmen möchten.";
        this.Header.Dock = DockStyle.Top;
        this.Header.HelpText = "Dokumentation";
        this.Header.HelpUrl = null;
        this.Header.Location = new Point(0, 0);
        this.Header.Margin = new Padding(0);
        this.Header.Name = "Header";
        this.Header.Size = new Size(618, 50);
        this.Header.TabIndex = 0;
        this.Header.Text = "Migration der Layout-Einstellungen pro Benutzer";
        // 
        // Footer
        // 
        this.Footer.BackColor = SystemColors.Control;
        this.Footer.Dock = DockStyle.Bottom;
        this.Footer.Location = new Point(0, 379);
        this.Footer.Name = "Footer";
        this.Footer.Size = new Size(618, 42);
        this.Footer.TabIndex = 1;
        this.Footer.Text = "cylatroDialogFooter";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.dataListView1, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.descriptionTextBox1, 0, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 50);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.Size = new Size(618, 329);
        this.tableLayoutPanel1.TabIndex = 2;
        // 
        // dataListView1
        // 
        this.dataListView1.AllowRearrangingDragAndDrop = false;
        this.dataListView1.AutoSelectAddedItem = true;
        this.dataListView1.AutoSelectFirstItem = true;
        this.dataListView1.AutoSelectNextItemAfterRemoval = true;
        this.dataListView1.CheckBoxes = false;
        this.dataListView1.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        this.dataListView1.DataMember = string.Empty;
        this.dataListView1.DataSource = null;
        this.dataListView1.Dock = DockStyle.Fill;
        this.dataListView1.EditCommand = null;
        this.dataListView1.EmptyListMessage = "Keine Einträge vorhanden.";
        this.dataListView1.Filter = null;
        this.dataListView1.InfoText = null;
        this.dataListView1.IsLoading = false;
        this.dataListView1.Location = new Point(3, 83);
        this.dataListView1.MultiSelect = true;
        this.dataListView1.Name = "dataListView1";
        this.dataListView1.RemoveCommand = null;
        this.dataListView1.SelectedItem = null;
        this.dataListView1.Size = new Size(612, 299);
        this.dataListView1.TabIndex = 1;
        // 
        // descriptionTextBox1
        // 
        this.descriptionTextBox1.Description = null;
        this.descriptionTextBox1.Dock = DockStyle.Fill;
        this.descriptionTextBox1.ForeColor = Color.Black;
        this.descriptionTextBox1.Location = new Point(3, 3);
        this.descriptionTextBox1.Multiline = true;
        this.descriptionTextBox1.Name = "descriptionTextBox1";
        this.descriptionTextBox1.ReadOnly = true;
        this.descriptionTextBox1.Size = new Size(612, 74);
        this.descriptionTextBox1.TabIndex = 2;
        this.descriptionTextBox1.Text = resources.GetString("descriptionTextBox1.Text");
        // 
        // UserClientLayoutMigrationForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(618, 421);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.Footer);
        this.Controls.Add(this.Header);
        this.MinimumSize = new Size(634, 346);
        this.Name = "UserClientLayoutMigrationForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Layout-Einstellungen migrieren";
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
    }

    private cylatroDialogHeader Header;
    private cylatroDialogFooter Footer;
    private TableLayoutPanel tableLayoutPanel1;
    private DataListView dataListView1;
    private DescriptionTextBox descriptionTextBox1;
}
