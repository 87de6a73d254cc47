using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;

partial class EpidSelectionControl
{
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer? components;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            this.gBGtin = new System.Windows.Forms.GroupBox();
            this.tlpGtin = new System.Windows.Forms.TableLayoutPanel();
            this.dataListViewGtinMaster = new CYLATRO.Common.Forms.ListView.DataListView();
            this.dataListViewGtinDetail = new CYLATRO.Common.Forms.ListView.DataListView();
            this.gbAttributes = new System.Windows.Forms.GroupBox();
            this.dataListViewAttribute = new CYLATRO.Common.Forms.ListView.DataListView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbProduct = new System.Windows.Forms.GroupBox();
            this.tlpProducts = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataListViewProducts = new CYLATRO.Common.Forms.ListView.DataListView();
            this.lblCategoryId = new System.Windows.Forms.Label();
            this.tlpMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZuordnen = new System.Windows.Forms.Button();
            this.gBGtin.SuspendLayout();
            this.tlpGtin.SuspendLayout();
            this.gbAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbProduct.SuspendLayout();
            this.tlpProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tlpMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBGtin
            // 
            this.gBGtin.AutoSize = true;
            this.gBGtin.Controls.Add(this.tlpGtin);
            this.gBGtin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBGtin.Location = new System.Drawing.Point(0, 0);
            this.gBGtin.Name = "gBGtin";
            this.gBGtin.Size = new System.Drawing.Size(355, 241);
            this.gBGtin.TabIndex = 1;
            this.gBGtin.TabStop = false;
            this.gBGtin.Text = "GTIN/EAN/ISBN";
            // 
            // tlpGtin
            // 
            this.tlpGtin.AutoSize = true;
            this.tlpGtin.ColumnCount = 3;
            this.tlpGtin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGtin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGtin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGtin.Controls.Add(this.dataListViewGtinMaster, 0, 0);
            this.tlpGtin.Controls.Add(this.dataListViewGtinDetail, 1, 0);
            this.tlpGtin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGtin.Location = new System.Drawing.Point(3, 16);
            this.tlpGtin.Name = "tlpGtin";
            this.tlpGtin.RowCount = 2;
            this.tlpGtin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGtin.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGtin.Size = new System.Drawing.Size(349, 222);
            this.tlpGtin.TabIndex = 0;
            // 
            // dataListViewGtinMaster
            // 
            this.dataListViewGtinMaster.AllowRearrangingDragAndDrop = false;
            this.dataListViewGtinMaster.AutoSelectAddedItem = true;
            this.dataListViewGtinMaster.AutoSelectFirstItem = true;
            this.dataListViewGtinMaster.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewGtinMaster.AutoSize = true;
            this.dataListViewGtinMaster.CheckBoxes = false;
            this.dataListViewGtinMaster.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListViewGtinMaster.DataMember = "";
            this.dataListViewGtinMaster.DataSource = null;
            this.dataListViewGtinMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListViewGtinMaster.EditCommand = null;
            this.dataListViewGtinMaster.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListViewGtinMaster.Filter = null;
            this.dataListViewGtinMaster.InfoText = null;
            this.dataListViewGtinMaster.IsLoading = false;
            this.dataListViewGtinMaster.Location = new System.Drawing.Point(3, 3);
            this.dataListViewGtinMaster.MultiSelect = true;
            this.dataListViewGtinMaster.Name = "dataListViewGtinMaster";
            this.dataListViewGtinMaster.RemoveCommand = null;
            this.dataListViewGtinMaster.SelectedItem = null;
            this.dataListViewGtinMaster.Size = new System.Drawing.Size(168, 216);
            this.dataListViewGtinMaster.TabIndex = 0;
            // 
            // dataListViewGtinDetail
            // 
            this.dataListViewGtinDetail.AllowRearrangingDragAndDrop = false;
            this.dataListViewGtinDetail.AutoSelectAddedItem = true;
            this.dataListViewGtinDetail.AutoSelectFirstItem = true;
            this.dataListViewGtinDetail.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewGtinDetail.AutoSize = true;
            this.dataListViewGtinDetail.CheckBoxes = false;
            this.dataListViewGtinDetail.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListViewGtinDetail.DataMember = "";
            this.dataListViewGtinDetail.DataSource = null;
            this.dataListViewGtinDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListViewGtinDetail.EditCommand = null;
            this.dataListViewGtinDetail.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListViewGtinDetail.Filter = null;
            this.dataListViewGtinDetail.InfoText = null;
            this.dataListViewGtinDetail.IsLoading = false;
            this.dataListViewGtinDetail.Location = new System.Drawing.Point(177, 3);
            this.dataListViewGtinDetail.MultiSelect = true;
            this.dataListViewGtinDetail.Name = "dataListViewGtinDetail";
            this.dataListViewGtinDetail.RemoveCommand = null;
            this.dataListViewGtinDetail.SelectedItem = null;
            this.dataListViewGtinDetail.Size = new System.Drawing.Size(168, 216);
            this.dataListViewGtinDetail.TabIndex = 1;
            // 
            // gbAttributes
            // 
            this.gbAttributes.AutoSize = true;
            this.gbAttributes.Controls.Add(this.dataListViewAttribute);
            this.gbAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAttributes.Location = new System.Drawing.Point(0, 0);
            this.gbAttributes.Name = "gbAttributes";
            this.gbAttributes.Size = new System.Drawing.Size(388, 241);
            this.gbAttributes.TabIndex = 2;
            this.gbAttributes.TabStop = false;
            this.gbAttributes.Text = "Attribute";
            // 
            // dataListViewAttribute
            // 
            this.dataListViewAttribute.AllowRearrangingDragAndDrop = false;
            this.dataListViewAttribute.AutoSelectAddedItem = true;
            this.dataListViewAttribute.AutoSelectFirstItem = true;
            this.dataListViewAttribute.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewAttribute.AutoSize = true;
            this.dataListViewAttribute.CheckBoxes = false;
            this.dataListViewAttribute.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListViewAttribute.DataMember = "";
            this.dataListViewAttribute.DataSource = null;
            this.dataListViewAttribute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListViewAttribute.EditCommand = null;
            this.dataListViewAttribute.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListViewAttribute.Filter = null;
            this.dataListViewAttribute.InfoText = null;
            this.dataListViewAttribute.IsLoading = false;
            this.dataListViewAttribute.Location = new System.Drawing.Point(3, 16);
            this.dataListViewAttribute.MultiSelect = true;
            this.dataListViewAttribute.Name = "dataListViewAttribute";
            this.dataListViewAttribute.RemoveCommand = null;
            this.dataListViewAttribute.SelectedItem = null;
            this.dataListViewAttribute.Size = new System.Drawing.Size(382, 222);
            this.dataListViewAttribute.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbProduct);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tlpMiddle);
            this.splitContainer1.Size = new System.Drawing.Size(753, 447);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.TabIndex = 3;
            // 
            // gbProduct
            // 
            this.gbProduct.AutoSize = true;
            this.gbProduct.Controls.Add(this.tlpProducts);
            this.gbProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProduct.Location = new System.Drawing.Point(0, 0);
            this.gbProduct.Name = "gbProduct";
            this.gbProduct.Size = new System.Drawing.Size(753, 161);
            this.gbProduct.TabIndex = 1;
            this.gbProduct.TabStop = false;
            this.gbProduct.Text = "Um Ihren Artikel der passenden Produktseite zuzuordnen, markieren Sie diese und k" +
    "licken Sie auf „Zuordnen“";
            // 
            // tlpProducts
            // 
            this.tlpProducts.AutoSize = true;
            this.tlpProducts.ColumnCount = 3;
            this.tlpProducts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpProducts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpProducts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpProducts.Controls.Add(this.pictureBox1, 0, 0);
            this.tlpProducts.Controls.Add(this.dataListViewProducts, 1, 0);
            this.tlpProducts.Controls.Add(this.lblCategoryId, 0, 1);
            this.tlpProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProducts.Location = new System.Drawing.Point(3, 16);
            this.tlpProducts.Name = "tlpProducts";
            this.tlpProducts.RowCount = 3;
            this.tlpProducts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProducts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProducts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProducts.Size = new System.Drawing.Size(747, 142);
            this.tlpProducts.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(143, 123);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // dataListViewProducts
            // 
            this.dataListViewProducts.AllowRearrangingDragAndDrop = false;
            this.dataListViewProducts.AllowSerialization = true;
            this.dataListViewProducts.AutoSelectAddedItem = true;
            this.dataListViewProducts.AutoSelectFirstItem = true;
            this.dataListViewProducts.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewProducts.AutoSize = true;
            this.dataListViewProducts.CheckBoxes = false;
            this.dataListViewProducts.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListViewProducts.DataMember = "";
            this.dataListViewProducts.DataSource = null;
            this.dataListViewProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListViewProducts.EditCommand = null;
            this.dataListViewProducts.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListViewProducts.Filter = null;
            this.dataListViewProducts.InfoText = null;
            this.dataListViewProducts.IsLoading = false;
            this.dataListViewProducts.Location = new System.Drawing.Point(152, 3);
            this.dataListViewProducts.MultiSelect = true;
            this.dataListViewProducts.Name = "dataListViewProducts";
            this.dataListViewProducts.RemoveCommand = null;
            this.dataListViewProducts.SelectedItem = null;
            this.dataListViewProducts.Size = new System.Drawing.Size(591, 123);
            this.dataListViewProducts.TabIndex = 0;
            // 
            // lblCategoryId
            // 
            this.lblCategoryId.AutoSize = true;
            this.lblCategoryId.BackColor = System.Drawing.SystemColors.Control;
            this.tlpProducts.SetColumnSpan(this.lblCategoryId, 2);
            this.lblCategoryId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCategoryId.ForeColor = System.Drawing.Color.Red;
            this.lblCategoryId.Location = new System.Drawing.Point(3, 129);
            this.lblCategoryId.Name = "lblCategoryId";
            this.lblCategoryId.Size = new System.Drawing.Size(740, 13);
            this.lblCategoryId.TabIndex = 2;
            this.lblCategoryId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpMiddle
            // 
            this.tlpMiddle.AutoSize = true;
            this.tlpMiddle.ColumnCount = 3;
            this.tlpMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMiddle.Controls.Add(this.splitContainer2, 0, 0);
            this.tlpMiddle.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tlpMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMiddle.Location = new System.Drawing.Point(0, 0);
            this.tlpMiddle.Name = "tlpMiddle";
            this.tlpMiddle.RowCount = 2;
            this.tlpMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMiddle.Size = new System.Drawing.Size(753, 282);
            this.tlpMiddle.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gBGtin);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gbAttributes);
            this.splitContainer2.Size = new System.Drawing.Size(747, 241);
            this.splitContainer2.SplitterDistance = 355;
            this.splitContainer2.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnZuordnen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 250);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(747, 29);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // btnZuordnen
            // 
            this.btnZuordnen.Location = new System.Drawing.Point(669, 3);
            this.btnZuordnen.Name = "btnZuordnen";
            this.btnZuordnen.Size = new System.Drawing.Size(75, 23);
            this.btnZuordnen.TabIndex = 0;
            this.btnZuordnen.Text = "Zuordnen";
            this.btnZuordnen.UseVisualStyleBackColor = true;
            // 
            // EpidSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "EpidSelectionControl";
            this.Size = new System.Drawing.Size(753, 447);
            this.gBGtin.ResumeLayout(false);
            this.gBGtin.PerformLayout();
            this.tlpGtin.ResumeLayout(false);
            this.tlpGtin.PerformLayout();
            this.gbAttributes.ResumeLayout(false);
            this.gbAttributes.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbProduct.ResumeLayout(false);
            this.gbProduct.PerformLayout();
            this.tlpProducts.ResumeLayout(false);
            this.tlpProducts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tlpMiddle.ResumeLayout(false);
            this.tlpMiddle.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion

    private CYLATRO.Common.Forms.ListView.DataListView dataListViewProducts;
    private System.Windows.Forms.GroupBox gBGtin;
    private System.Windows.Forms.TableLayoutPanel tlpGtin;
    private CYLATRO.Common.Forms.ListView.DataListView dataListViewGtinMaster;
    private CYLATRO.Common.Forms.ListView.DataListView dataListViewGtinDetail;
    private System.Windows.Forms.GroupBox gbAttributes;
    private CYLATRO.Common.Forms.ListView.DataListView dataListViewAttribute;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.TableLayoutPanel tlpProducts;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.TableLayoutPanel tlpMiddle;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Button btnZuordnen;
    private System.Windows.Forms.Label lblCategoryId;
    private System.Windows.Forms.GroupBox gbProduct;
}
