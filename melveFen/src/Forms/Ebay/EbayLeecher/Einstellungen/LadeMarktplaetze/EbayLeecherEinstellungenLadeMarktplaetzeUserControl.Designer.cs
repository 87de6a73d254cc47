namespace melveFen.Forms.Ebay.EbayLeecher.Einstellungen.LadeMarktplaetze;

partial class EbayLeecherEinstellungenLadeMarktplaetzeUserControl
{
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        listView = new CYLATRO.Common.Forms.ListView.DataListView();
        btAllesAuswaehlen = new System.Windows.Forms.Button();
        btAllesAbwaehlen = new System.Windows.Forms.Button();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.Controls.Add(listView, 0, 0);
        tableLayoutPanel1.Controls.Add(btAllesAuswaehlen, 0, 1);
        tableLayoutPanel1.Controls.Add(btAllesAbwaehlen, 1, 1);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(400, 301);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // listView
        // 
        listView.AllowRearrangingDragAndDrop = false;
        listView.AutoSelectAddedItem = true;
        listView.AutoSelectFirstItem = true;
        listView.AutoSelectNextItemAfterRemoval = true;
        listView.CheckBoxes = false;
        listView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        tableLayoutPanel1.SetColumnSpan(listView, 2);
        listView.DataMember = string.Empty;
        listView.DataSource = null;
        listView.Dock = System.Windows.Forms.DockStyle.Fill;
        listView.EditCommand = null;
        listView.EmptyListMessage = "Keine Einträge vorhanden.";
        listView.Filter = null;
        listView.InfoText = null;
        listView.IsLoading = false;
        listView.Location = new System.Drawing.Point(4, 4);
        listView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        listView.MultiSelect = true;
        listView.Name = "listView";
        listView.RemoveCommand = null;
        listView.SelectedItem = null;
        listView.Size = new System.Drawing.Size(392, 259);
        listView.TabIndex = 0;
        // 
        // btAllesAuswaehlen
        // 
        btAllesAuswaehlen.Location = new System.Drawing.Point(3, 270);
        btAllesAuswaehlen.Name = "btAllesAuswaehlen";
        btAllesAuswaehlen.Size = new System.Drawing.Size(184, 28);
        btAllesAuswaehlen.TabIndex = 1;
        btAllesAuswaehlen.Text = "Alles auswählen";
        btAllesAuswaehlen.UseVisualStyleBackColor = true;
        // 
        // btAllesAbwaehlen
        // 
        btAllesAbwaehlen.Location = new System.Drawing.Point(193, 270);
        btAllesAbwaehlen.Name = "btAllesAbwaehlen";
        btAllesAbwaehlen.Size = new System.Drawing.Size(184, 28);
        btAllesAbwaehlen.TabIndex = 2;
        btAllesAbwaehlen.Text = "Alles abwählen";
        btAllesAbwaehlen.UseVisualStyleBackColor = true;
        // 
        // EbayLeecherEinstellungenLadeMarktplaetzeUserControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tableLayoutPanel1);
        Name = "EbayLeecherEinstellungenLadeMarktplaetzeUserControl";
        Size = new System.Drawing.Size(400, 301);
        tableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private CYLATRO.Common.Forms.ListView.DataListView listView;
    private System.Windows.Forms.Button btAllesAuswaehlen;
    private System.Windows.Forms.Button btAllesAbwaehlen;
}
