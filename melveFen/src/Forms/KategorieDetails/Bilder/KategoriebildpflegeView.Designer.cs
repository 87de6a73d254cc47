using melveFen.Forms.Bilder.Controls;
using System;
using melveFen.Forms.KategorieDetails.Resources;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.KategorieDetails.Bilder;

public partial class KategoriebildpflegeView
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private BildVorschauControl ctrlBildVorschau;
    private BildpflegePlattformControl ctrlPlattformen;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPageBilderAlle;
    private System.Windows.Forms.TabPage tabPageShops;
    private System.Windows.Forms.TabPage tabPageAusgabe;
    private KategoriebildpflegeControl ctrlBilderAlle;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private DataListView listViewShops;
    private KategoriebildpflegeControl ctrlBilderShop;
    private KategoriebildpflegeControl ctrlBilderAusgabe;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.ctrlBildVorschau = new melveFen.Forms.Bilder.Controls.BildVorschauControl();
        this.ctrlPlattformen = new melveFen.Forms.Bilder.Controls.BildpflegePlattformControl();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabPageBilderAlle = new System.Windows.Forms.TabPage();
        this.ctrlBilderAlle = new melveFen.Forms.KategorieDetails.Bilder.KategoriebildpflegeControl();
        this.tabPageAusgabe = new System.Windows.Forms.TabPage();
        this.ctrlBilderAusgabe = new melveFen.Forms.KategorieDetails.Bilder.KategoriebildpflegeControl();
        this.tabPageShops = new System.Windows.Forms.TabPage();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.listViewShops = new CYLATRO.Common.Forms.ListView.DataListView();
        this.ctrlBilderShop = new melveFen.Forms.KategorieDetails.Bilder.KategoriebildpflegeControl();
        this.tableLayoutPanel1.SuspendLayout();
        this.tabControl.SuspendLayout();
        this.tabPageBilderAlle.SuspendLayout();
        this.tabPageAusgabe.SuspendLayout();
        this.tabPageShops.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
        this.tableLayoutPanel1.Controls.Add(this.ctrlBildVorschau, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.ctrlPlattformen, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.tabControl, 0, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(741, 400);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // ctrlBildVorschau
        // 
        this.ctrlBildVorschau.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlBildVorschau.Location = new System.Drawing.Point(484, 3);
        this.ctrlBildVorschau.Name = "ctrlBildVorschau";
        this.ctrlBildVorschau.Size = new System.Drawing.Size(254, 244);
        this.ctrlBildVorschau.TabIndex = 1;
        // 
        // ctrlPlattformen
        // 
        this.ctrlPlattformen.DataSource = null;
        this.ctrlPlattformen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlPlattformen.Location = new System.Drawing.Point(484, 253);
        this.ctrlPlattformen.Name = "ctrlPlattformen";
        this.ctrlPlattformen.Size = new System.Drawing.Size(254, 144);
        this.ctrlPlattformen.TabIndex = 2;
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.tabPageBilderAlle);
        this.tabControl.Controls.Add(this.tabPageAusgabe);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(3, 3);
        this.tabControl.Name = "tabControl";
        this.tableLayoutPanel1.SetRowSpan(this.tabControl, 2);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(475, 394);
        this.tabControl.TabIndex = 0;
        // 
        // tabPageBilderAlle
        // 
        this.tabPageBilderAlle.Controls.Add(this.ctrlBilderAlle);
        this.tabPageBilderAlle.Location = new System.Drawing.Point(4, 22);
        this.tabPageBilderAlle.Name = "tabPageBilderAlle";
        this.tabPageBilderAlle.Size = new System.Drawing.Size(467, 368);
        this.tabPageBilderAlle.TabIndex = 0;
        this.tabPageBilderAlle.UseVisualStyleBackColor = true;
        this.tabPageBilderAlle.Enter += new System.EventHandler(this.tabPageBilderAlle_Enter);
        // 
        // ctrlBilderAlle
        // 
        this.ctrlBilderAlle.ButtonsEnabled = true;
        this.ctrlBilderAlle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlBilderAlle.Location = new System.Drawing.Point(0, 0);
        this.ctrlBilderAlle.Name = "ctrlBilderAlle";
        this.ctrlBilderAlle.Size = new System.Drawing.Size(467, 368);
        this.ctrlBilderAlle.TabIndex = 0;
        this.ctrlBilderAlle.SelectedIndexChanged += new System.EventHandler(this.ctrlBilder_SelectedIndexChanged);
        // 
        // tabPageAusgabe
        // 
        this.tabPageAusgabe.Controls.Add(this.ctrlBilderAusgabe);
        this.tabPageAusgabe.Location = new System.Drawing.Point(4, 22);
        this.tabPageAusgabe.Name = "tabPageAusgabe";
        this.tabPageAusgabe.Size = new System.Drawing.Size(467, 368);
        this.tabPageAusgabe.TabIndex = 4;
        this.tabPageAusgabe.UseVisualStyleBackColor = true;
        this.tabPageAusgabe.Enter += new System.EventHandler(this.tabPageAusgabe_Enter);
        // 
        // ctrlBilderAusgabe
        // 
        this.ctrlBilderAusgabe.ButtonsEnabled = true;
        this.ctrlBilderAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlBilderAusgabe.Location = new System.Drawing.Point(0, 0);
        this.ctrlBilderAusgabe.Name = "ctrlBilderAusgabe";
        this.ctrlBilderAusgabe.Size = new System.Drawing.Size(467, 368);
        this.ctrlBilderAusgabe.TabIndex = 0;
        this.ctrlBilderAusgabe.SelectedIndexChanged += new System.EventHandler(this.ctrlBilder_SelectedIndexChanged);
        // 
        // tabPageShops
        // 
        this.tabPageShops.Controls.Add(this.tableLayoutPanel2);
        this.tabPageShops.Location = new System.Drawing.Point(4, 22);
        this.tabPageShops.Name = "tabPageShops";
        this.tabPageShops.Size = new System.Drawing.Size(467, 368);
        this.tabPageShops.TabIndex = 1;
        this.tabPageShops.UseVisualStyleBackColor = true;
        this.tabPageShops.Enter += new System.EventHandler(this.tabPageShops_Enter);
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.Controls.Add(this.listViewShops, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.ctrlBilderShop, 1, 0);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(467, 368);
        this.tableLayoutPanel2.TabIndex = 0;
        // 
        // listViewShops
        // 
        this.listViewShops.AllowRearrangingDragAndDrop = false;
        this.listViewShops.AutoSelectAddedItem = true;
        this.listViewShops.AutoSelectFirstItem = true;
        this.listViewShops.AutoSelectNextItemAfterRemoval = true;
        this.listViewShops.CheckBoxes = false;
        this.listViewShops.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listViewShops.DataMember = "";
        this.listViewShops.DataSource = null;
        this.listViewShops.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listViewShops.EditCommand = null;
        this.listViewShops.Filter = null;
        this.listViewShops.InfoText = null;
        this.listViewShops.IsLoading = false;
        this.listViewShops.Location = new System.Drawing.Point(3, 3);
        this.listViewShops.MultiSelect = true;
        this.listViewShops.Name = "listViewShops";
        this.listViewShops.RemoveCommand = null;
        this.listViewShops.SelectedItem = null;
        this.listViewShops.Size = new System.Drawing.Size(164, 362);
        this.listViewShops.TabIndex = 0;
        this.listViewShops.SelectionChanged += new System.EventHandler<System.EventArgs>(this.listViewShops_SelectionChanged);
        // 
        // ctrlBilderShop
        // 
        this.ctrlBilderShop.ButtonsEnabled = true;
        this.ctrlBilderShop.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlBilderShop.Location = new System.Drawing.Point(170, 0);
        this.ctrlBilderShop.Margin = new System.Windows.Forms.Padding(0);
        this.ctrlBilderShop.Name = "ctrlBilderShop";
        this.ctrlBilderShop.Size = new System.Drawing.Size(300, 368);
        this.ctrlBilderShop.TabIndex = 1;
        this.ctrlBilderShop.SelectedIndexChanged += new System.EventHandler(this.ctrlBilder_SelectedIndexChanged);
        // 
        // KategoriebildpflegeView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "KategoriebildpflegeView";
        this.Size = new System.Drawing.Size(741, 400);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tabControl.ResumeLayout(false);
        this.tabPageBilderAlle.ResumeLayout(false);
        this.tabPageAusgabe.ResumeLayout(false);
        this.tabPageShops.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
}
