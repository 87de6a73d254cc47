using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Einkauf.Lagerauswahl;

partial class LagerauswahlForm
{
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel_Content;
    private privaNix.cylatroDialogHeader cylatroDialogHeader_Header;
    private privaNix.cylatroDialogFooter cylatroDialogFooter_Footer;
    private CYLATRO.Common.Forms.ListView.DataListView dataListView_Lager;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LagerauswahlForm));
        this.tableLayoutPanel_Content = new System.Windows.Forms.TableLayoutPanel();
        this.cylatroDialogHeader_Header = new privaNix.cylatroDialogHeader();
        this.cylatroDialogFooter_Footer = new privaNix.cylatroDialogFooter();
        this.dataListView_Lager = new CYLATRO.Common.Forms.ListView.DataListView();
        tableLayoutPanel_Content.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutPanel_Content
        //
        tableLayoutPanel_Content.ColumnCount = 1;
        tableLayoutPanel_Content.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel_Content.Controls.Add(cylatroDialogHeader_Header, 0, 0);
        tableLayoutPanel_Content.Controls.Add(cylatroDialogFooter_Footer, 0, 2);
        tableLayoutPanel_Content.Controls.Add(dataListView_Lager, 0, 1);
        tableLayoutPanel_Content.Dock = DockStyle.Fill;
        tableLayoutPanel_Content.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel_Content.Name = "tableLayoutPanel_Content";
        tableLayoutPanel_Content.RowCount = 3;
        tableLayoutPanel_Content.RowStyles.Add(new RowStyle());
        tableLayoutPanel_Content.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel_Content.RowStyles.Add(new RowStyle());
        tableLayoutPanel_Content.Size = new System.Drawing.Size(800, 450);
        tableLayoutPanel_Content.TabIndex = 0;
        //
        // cylatroDialogHeader_Header
        //
        cylatroDialogHeader_Header.Description = " ";
        cylatroDialogHeader_Header.Dock = DockStyle.Top;
        cylatroDialogHeader_Header.HelpText = null;
        cylatroDialogHeader_Header.HelpUrl = null;
        cylatroDialogHeader_Header.Location = new System.Drawing.Point(0, 0);
        cylatroDialogHeader_Header.Margin = new Padding(0);
        cylatroDialogHeader_Header.Name = "cylatroDialogHeader_Header";
        cylatroDialogHeader_Header.Size = new System.Drawing.Size(800, 50);
        cylatroDialogHeader_Header.TabIndex = 0;
        cylatroDialogHeader_Header.Text = "Lager auswählen";
        //
        // cylatroDialogFooter_Footer
        //
        cylatroDialogFooter_Footer.BackColor = System.Drawing.SystemColors.Control;
        cylatroDialogFooter_Footer.Buttons.Add((privaNix.cylatroFooterItem) resources.GetObject("cylatroDialogFooter_Footer.Buttons"));
        cylatroDialogFooter_Footer.Buttons.Add((privaNix.cylatroFooterItem) resources.GetObject("cylatroDialogFooter_Footer.Buttons1"));
        cylatroDialogFooter_Footer.Dock = DockStyle.Bottom;
        cylatroDialogFooter_Footer.Location = new System.Drawing.Point(3, 405);
        cylatroDialogFooter_Footer.Name = "cylatroDialogFooter_Footer";
        cylatroDialogFooter_Footer.Size = new System.Drawing.Size(794, 42);
        cylatroDialogFooter_Footer.TabIndex = 1;
        cylatroDialogFooter_Footer.Text = "cylatroDialogFooter_Footer";
        //
        // dataListView_Lager
        //
        dataListView_Lager.AllowRearrangingDragAndDrop = false;
        dataListView_Lager.AutoSelectAddedItem = true;
        dataListView_Lager.AutoSelectFirstItem = true;
        dataListView_Lager.AutoSelectNextItemAfterRemoval = true;
        dataListView_Lager.CheckBoxes = false;
        dataListView_Lager.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        dataListView_Lager.DataMember = "";
        dataListView_Lager.DataSource = null;
        dataListView_Lager.Dock = DockStyle.Fill;
        dataListView_Lager.EditCommand = null;
        dataListView_Lager.EmptyListMessage = "Keine Lager vorhanden.";
        dataListView_Lager.Filter = null;
        dataListView_Lager.InfoText = null;
        dataListView_Lager.IsLoading = false;
        dataListView_Lager.Location = new System.Drawing.Point(4, 54);
        dataListView_Lager.Margin = new Padding(4, 4, 4, 4);
        dataListView_Lager.MultiSelect = false;
        dataListView_Lager.Name = "dataListView_Lager";
        dataListView_Lager.RemoveCommand = null;
        dataListView_Lager.SelectedItem = null;
        dataListView_Lager.Size = new System.Drawing.Size(792, 344);
        dataListView_Lager.TabIndex = 2;
        //
        // LagerauswahlForm
        //
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(800, 450);
        Controls.Add(tableLayoutPanel_Content);
        Name = "LagerauswahlForm";
        Text = "Lager auswählen";
        tableLayoutPanel_Content.ResumeLayout(false);
        ResumeLayout(false);
    }
}
