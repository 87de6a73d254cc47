using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using talteNor;
using privaNix;
using mellaRel;
using mellaRel.StructsAndEnums;
using prireTec;
using prireTec.Exceptions;
using prireTec.DB;
using prireTec.DB.QueryHelpers;
using prireTec.SQL.ExceptionHandler;
using prireTec.SQL.Struct;
using lormeDor;
using lormeDor.Exceptions;
using lanvaFen;
using melveFen;
using melveFen.Forms;
using melveFen.Classes;
using prireTec.classes.solsaTec;
using prireTec.Ebay.ChangeTracking;
using melveFen.Classes.Ebay.Helper;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    public class MassenAenderung :
        talteNor.cylatroForm.cylatroForm
    {
        #region core stuff

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MassenAenderung));
            this.oHeader = new privaNix.cylatroDialogHeader();
            this.oFooter = new privaNix.cylatroDialogFooter();
            this.NESplitContainer = new System.Windows.Forms.SplitContainer();
            this.RefreshIconButton = new privaNix.cylatroIconButton();
            this.dataCountLabel = new System.Windows.Forms.Label();
            this.EBayItemListView_SplitPanel1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.Suche_label = new System.Windows.Forms.Label();
            this.Suche_TextBox = new talteNor.cylatroTextBox();
            this.EBayItemListView_Filter = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.Description_EbayItems_listView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.DescriptionEbayItemsLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NESplitContainer)).BeginInit();
            this.NESplitContainer.Panel1.SuspendLayout();
            this.NESplitContainer.Panel2.SuspendLayout();
            this.NESplitContainer.SuspendLayout();
            this.SuspendLayout();

            // 
            // oHeader
            // 
            this.oHeader.BackColor = System.Drawing.Color.White;
            this.oHeader.Description = global::melveFen.resStrings.strStatic_d2277bf2c09741129109da1fb5866cde;
            this.oHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.oHeader.HelpImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.HelpImage")));
            this.oHeader.HelpText = "";
            this.oHeader.HelpUrl = "";
            this.oHeader.Location = new System.Drawing.Point(0, 0);
            this.oHeader.Margin = new System.Windows.Forms.Padding(0);
            this.oHeader.Name = "lblTitle";
            this.oHeader.Size = new System.Drawing.Size(967, 50);
            this.oHeader.TabIndex = 2;
            this.oHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("DialogHeader.TextImage")));
            this.oHeader.TextResourceName = "";

            // 
            // oFooter
            // 
            this.oFooter.BackColor = System.Drawing.SystemColors.Control;
            this.oFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("DialogFooter.Buttons"))));
            this.oFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("DialogFooter.Buttons1"))));
            this.oFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oFooter.Location = new System.Drawing.Point(0, 645);
            this.oFooter.Name = "oFooter";
            this.oFooter.Size = new System.Drawing.Size(967, 42);
            this.oFooter.TabIndex = 0;
            this.oFooter.Text = resStrings.strStatic_6338d59ddf5946e687c8bab1e14a7b04;

            //
            // NESplitContainer
            //
            this.NESplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NESplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NESplitContainer.Location = new System.Drawing.Point(0, 50);
            this.NESplitContainer.Name = resStrings.strStatic_89488b1315b64f6a8b9ac9c4d3071f31;
            this.NESplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // NESplitContainer.Panel1
            // 
            this.NESplitContainer.Panel1.Controls.Add(this.RefreshIconButton);
            this.NESplitContainer.Panel1.Controls.Add(this.dataCountLabel);
            this.NESplitContainer.Panel1.Controls.Add(this.EBayItemListView_SplitPanel1);
            this.NESplitContainer.Panel1.Controls.Add(this.Suche_label);
            this.NESplitContainer.Panel1.Controls.Add(this.Suche_TextBox);
            this.NESplitContainer.Panel1.Controls.Add(this.EBayItemListView_Filter);
            this.NESplitContainer.Panel1MinSize = 125;
            // 
            // NESplitContainer.Panel2
            // 
            this.NESplitContainer.Panel2.Controls.Add(this.Description_EbayItems_listView);
            this.NESplitContainer.Panel2.Controls.Add(this.DescriptionEbayItemsLabel);
            this.NESplitContainer.Panel2MinSize = 75;
            this.NESplitContainer.Size = new System.Drawing.Size(967, 595);
            this.NESplitContainer.SplitterDistance = 368;
            this.NESplitContainer.TabIndex = 1;

            //
            // RefreshIconButton
            //
            this.RefreshIconButton.FlatAppearance.BorderSize = 0;
            this.RefreshIconButton.Image = ((System.Drawing.Image)(resources.GetObject("RefreshIconButton.Image")));
            this.RefreshIconButton.Location = new System.Drawing.Point(474, 1);
            this.RefreshIconButton.Margin = new System.Windows.Forms.Padding(2);
            this.RefreshIconButton.Name = resStrings.strStatic_ea0a47f3ffc54765ad8c819f33fd2f9b;
            this.RefreshIconButton.Size = new System.Drawing.Size(23, 22);
            this.RefreshIconButton.TabIndex = 6;
            this.RefreshIconButton.ToolTip = resStrings.strStatic_b9cf80bcdc4240f8948b3a95beecb3b9;
            this.RefreshIconButton.UseVisualStyleBackColor = true;
            this.RefreshIconButton.Click += new System.EventHandler(this.RefreshIconButton_Click);

            //
            // dataCountLabel
            //
            this.dataCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dataCountLabel.Location = new System.Drawing.Point(742, 353);
            this.dataCountLabel.Name = "dataCountLabel";
            this.dataCountLabel.Size = new System.Drawing.Size(220, 13);
            this.dataCountLabel.TabIndex = 4;
            this.dataCountLabel.Text = "label1";
            this.dataCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            //
            // EBayItemListView_SplitPanel1
            //
            this.EBayItemListView_SplitPanel1.AllowColumnReorder = true;
            this.EBayItemListView_SplitPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EBayItemListView_SplitPanel1.AutoEvents = true;
            this.EBayItemListView_SplitPanel1.AutoResizeLastColumn = false;
            this.EBayItemListView_SplitPanel1.DataCountSummary = "";
            this.EBayItemListView_SplitPanel1.DontMoveEditControl = false;
            this.EBayItemListView_SplitPanel1.DontUseNotEditableRows = false;
            this.EBayItemListView_SplitPanel1.EditableCellColor = System.Drawing.Color.LightPink;
            this.EBayItemListView_SplitPanel1.FilterVerunden = true;
            this.EBayItemListView_SplitPanel1.FullRowSelect = true;
            this.EBayItemListView_SplitPanel1.GridLines = true;
            this.EBayItemListView_SplitPanel1.HeaderImageWidth = 16;
            this.EBayItemListView_SplitPanel1.HelpButton = null;
            this.EBayItemListView_SplitPanel1.HelpURL = "";
            this.EBayItemListView_SplitPanel1.HelpURLMulti = null;
            this.EBayItemListView_SplitPanel1.HideSelection = false;
            this.EBayItemListView_SplitPanel1.InitalCheckedStatus = true;
            this.EBayItemListView_SplitPanel1.ItemHeight = 16;
            this.EBayItemListView_SplitPanel1.CYLATROCheckBoxes = false;
            this.EBayItemListView_SplitPanel1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.EBayItemListView_SplitPanel1.cylatroObjectType = null;
            this.EBayItemListView_SplitPanel1.ListViewID = 0;
            this.EBayItemListView_SplitPanel1.Location = new System.Drawing.Point(3, 45);
            this.EBayItemListView_SplitPanel1.MultiSelect = false;
            this.EBayItemListView_SplitPanel1.Name = "EBayItemListView_SplitPanel1";
            this.EBayItemListView_SplitPanel1.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("EBayItemListView_SplitPanel1.NotEditableRows")));
            this.EBayItemListView_SplitPanel1.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("EBayItemListView_SplitPanel1.OptSQL")));
            this.EBayItemListView_SplitPanel1.RefreshAllowed = true;
            this.EBayItemListView_SplitPanel1.SaveButton = null;
            this.EBayItemListView_SplitPanel1.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.EBayItemListView_SplitPanel1.ShowEditToolTip = false;
            this.EBayItemListView_SplitPanel1.ShowEditToolTipDuration = 2000;
            this.EBayItemListView_SplitPanel1.Size = new System.Drawing.Size(959, 305);
            this.EBayItemListView_SplitPanel1.SQLFrame = null;
            this.EBayItemListView_SplitPanel1.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("EBayItemListView_SplitPanel1.SQLOverFill")));
            this.EBayItemListView_SplitPanel1.SummaryControl = null;
            this.EBayItemListView_SplitPanel1.TabIndex = 3;
            this.EBayItemListView_SplitPanel1.ToggleWhiteAndGray = false;
            this.EBayItemListView_SplitPanel1.TopConstraintForSqlMode = 0;
            this.EBayItemListView_SplitPanel1.UseCompatibleStateImageBehavior = false;
            this.EBayItemListView_SplitPanel1.View = System.Windows.Forms.View.Details;
            this.EBayItemListView_SplitPanel1.VirtualMode = true;
            this.EBayItemListView_SplitPanel1.VisibleRows = 60;
            this.EBayItemListView_SplitPanel1.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.AfterCylatroSubItemEndEditingEvenstockItemListView_SplitPanel1);
            this.EBayItemListView_SplitPanel1.SelectedIndexChanged += new System.EventHandler(this.EBayItemListView_SplitPanel1_SelectedIndexChanged);
            this.EBayItemListView_SplitPanel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EBayItemListView_SplitPanel1_MouseDoubleClick);

            //
            // Suche_label
            //
            this.Suche_label.AutoSize = true;
            this.Suche_label.Location = new System.Drawing.Point(3, 29);
            this.Suche_label.Name = "Suche_label";
            this.Suche_label.Size = new System.Drawing.Size(30, 13);
            this.Suche_label.TabIndex = 2;
            this.Suche_label.Text = resStrings.strStatic_ae3137f64bd04bd6a8d447a60b8f2674;

            //
            // Suche_TextBox
            //
            this.Suche_TextBox.BackColor = System.Drawing.Color.White;
            this.Suche_TextBox.CountDecimalPlaces = 0;
            this.Suche_TextBox.ExecuteSQLOnEmptyEnter = false;
            this.Suche_TextBox.Filter = null;
            this.Suche_TextBox.ForeColor = System.Drawing.Color.Gray;
            this.Suche_TextBox.initialValue = resStrings.strStatic_2208efab34434ccda8f7f3e221cd86e0;
            this.Suche_TextBox.cylatroListViewEx = null;
            this.Suche_TextBox.Location = new System.Drawing.Point(149, 3);
            this.Suche_TextBox.Name = resStrings.strStatic_0e1e8f3dcfe54b1bbfec2a7381b6bcfd;
            this.Suche_TextBox.Numeric = false;
            this.Suche_TextBox.OnlyThrowBeforeClicked = false;
            this.Suche_TextBox.Required = false;
            this.Suche_TextBox.Size = new System.Drawing.Size(320, 20);
            this.Suche_TextBox.TabIndex = 0;
            this.Suche_TextBox.Text = "BLACK";
            this.Suche_TextBox.UseClearBox = true;
            this.Suche_TextBox.ValidateOnBlur = false;
            this.Suche_TextBox.Validation = privaNix.ValidationType.none;

            //
            // EBayItemListView_Filter
            //
            this.EBayItemListView_Filter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.EBayItemListView_Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EBayItemListView_Filter.FormattingEnabled = true;
            this.EBayItemListView_Filter.ItemHeight = 17;
            this.EBayItemListView_Filter.ListViewEx = null;
            this.EBayItemListView_Filter.Location = new System.Drawing.Point(3, 3);
            this.EBayItemListView_Filter.Name = resStrings.strStatic_e16d4cf9c100479c941f28b4356a54e5;
            this.EBayItemListView_Filter.Size = new System.Drawing.Size(140, 23);
            this.EBayItemListView_Filter.TabIndex = 1;

            //
            // Description_EbayItems_listView
            //
            this.Description_EbayItems_listView.AllowColumnReorder = true;
            this.Description_EbayItems_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Description_EbayItems_listView.AutoEvents = true;
            this.Description_EbayItems_listView.AutoResizeLastColumn = false;
            this.Description_EbayItems_listView.DataCountSummary = "";
            this.Description_EbayItems_listView.DontMoveEditControl = false;
            this.Description_EbayItems_listView.DontUseNotEditableRows = false;
            this.Description_EbayItems_listView.EditableCellColor = System.Drawing.Color.LightPink;
            this.Description_EbayItems_listView.FilterVerunden = true;
            this.Description_EbayItems_listView.FullRowSelect = true;
            this.Description_EbayItems_listView.GridLines = true;
            this.Description_EbayItems_listView.HeaderImageWidth = 16;
            this.Description_EbayItems_listView.HelpButton = null;
            this.Description_EbayItems_listView.HelpURL = "";
            this.Description_EbayItems_listView.HelpURLMulti = null;
            this.Description_EbayItems_listView.HideSelection = false;
            this.Description_EbayItems_listView.InitalCheckedStatus = true;
            this.Description_EbayItems_listView.ItemHeight = 16;
            this.Description_EbayItems_listView.CYLATROCheckBoxes = false;
            this.Description_EbayItems_listView.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.Description_EbayItems_listView.cylatroObjectType = null;
            this.Description_EbayItems_listView.ListViewID = 0;
            this.Description_EbayItems_listView.Location = new System.Drawing.Point(3, 16);
            this.Description_EbayItems_listView.MultiSelect = false;
            this.Description_EbayItems_listView.Name = "Description_EbayItems_listView";
            this.Description_EbayItems_listView.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("Description_EbayItems_listView.NotEditableRows")));
            this.Description_EbayItems_listView.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("Description_EbayItems_listView.OptSQL")));
            this.Description_EbayItems_listView.RefreshAllowed = true;
            this.Description_EbayItems_listView.SaveButton = null;
            this.Description_EbayItems_listView.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
            this.Description_EbayItems_listView.ShowEditToolTip = false;
            this.Description_EbayItems_listView.ShowEditToolTipDuration = 2000;
            this.Description_EbayItems_listView.Size = new System.Drawing.Size(959, 200);
            this.Description_EbayItems_listView.SQLFrame = null;
            this.Description_EbayItems_listView.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("Description_EbayItems_listView.SQLOverFill")));
            this.Description_EbayItems_listView.SummaryControl = null;
            this.Description_EbayItems_listView.TabIndex = 1;
            this.Description_EbayItems_listView.ToggleWhiteAndGray = false;
            this.Description_EbayItems_listView.TopConstraintForSqlMode = 0;
            this.Description_EbayItems_listView.UseCompatibleStateImageBehavior = false;
            this.Description_EbayItems_listView.View = System.Windows.Forms.View.Details;
            this.Description_EbayItems_listView.VirtualMode = true;
            this.Description_EbayItems_listView.VisibleRows = 60;
            this.Description_EbayItems_listView.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.Mengenmaskenderung_listView1_AfterCylatroSubItemEndEditing);

            //
            // DescriptionEbayItemsLabel
            //
            this.DescriptionEbayItemsLabel.AutoSize = true;
            this.DescriptionEbayItemsLabel.Location = new System.Drawing.Point(0, 0);
            this.DescriptionEbayItemsLabel.Name = "DescriptionEbayItemsLabel";
            this.DescriptionEbayItemsLabel.Size = new System.Drawing.Size(122, 13);
            this.DescriptionEbayItemsLabel.TabIndex = 0;
            this.DescriptionEbayItemsLabel.Text = resStrings.strStatic_b857fea20c1448429a4f5e9250151547;

            // 
            // MassenAenderung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 687);
            this.Controls.Add(this.NESplitContainer);
            this.Controls.Add(this.oFooter);
            this.Controls.Add(this.oHeader);
            this.MinimumSize = new System.Drawing.Size(983, 725);
            this.Name = "MassenAenderung";

            this.NESplitContainer.Panel1.ResumeLayout(false);
            this.NESplitContainer.Panel1.PerformLayout();
            this.NESplitContainer.Panel2.ResumeLayout(false);
            this.NESplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NESplitContainer)).EndInit();
            this.NESplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        // Felder
        private const string cFilterName = "FilterName";
        private readonly EbayHelper.HeaderHelper oHeaderHelper;
        private readonly cylatroListViewExHeader quantity_Color_Header;
        private readonly EbayHelper.Mode mode;

        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogHeader oHeader;
        private privaNix.cylatroDialogFooter oFooter;
        private System.Windows.Forms.SplitContainer NESplitContainer;
        private System.Windows.Forms.Label dataCountLabel;
        private talteNor.cylatroListViewEx.cylatroListViewEx EBayItemListView_SplitPanel1;
        private System.Windows.Forms.Label Suche_label;
        private talteNor.cylatroTextBox Suche_TextBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox EBayItemListView_Filter;
        private talteNor.cylatroListViewEx.cylatroListViewEx Description_EbayItems_listView;
        private System.Windows.Forms.Label DescriptionEbayItemsLabel;
        private privaNix.cylatroIconButton RefreshIconButton;

        public MassenAenderung(EbayHelper.Mode oMode)
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            oMode.checkLaufendeAngeboteOrAngebotsVorlagen();
            mode = oMode;

            Button okButton = this.oFooter.getButton(cylatroFooterType.OK);
            okButton.TabIndex = 0;
            okButton.Click += new EventHandler(this.okButton_Click);

            Button cancelButton = this.oFooter.getButton(cylatroFooterType.Cancel);
            cancelButton.TabIndex = 1;
            cancelButton.DialogResult = DialogResult.Abort;

            if (oMode.bAngeboteLaufende)
            {
                this.Text = resStrings.strStatic_e29efed7ed254c80ae5a3ff993904384;
                this.oHeader.Text = resStrings.strStatic_e4db2b52d4d24039b1102daf47b5a6c2;
                this.oHeader.Description = resStrings.strStatic_883091b0d63d4090acf04ffbbaef08e7;
                this.Suche_label.Text = resStrings.strStatic_52ff65cbaeb84b8b8af65b22d573878d;
            }
            else
            {
                this.Text = resStrings.strStatic_c3f81d653e5f4c50aada78de6e475dd3;
                this.oHeader.Text = resStrings.strStatic_6e113df3bbd94bca9793add9fc7e1a1b;
                this.oHeader.Description = resStrings.strStatic_85da9891ea174ac2924715370165d793;
                this.Suche_label.Text = resStrings.strStatic_661e9d06855345bfa9e317a4cedf26f3;
            }

            this.EBayItemListView_SplitPanel1.ListViewID = oMode.bAngeboteLaufende ? 24 : 203;
            this.EBayItemListView_SplitPanel1.cylatroObjectType = typeof(cylatroEbay_item);
            this.EBayItemListView_SplitPanel1.SQLFrame = string.Format(resStrings.strStatic_a2c7aeecceb04a99af806ac8bc4906c3, EbayHelper.cSqlTableBaseEbayItem);

            oHeaderHelper = new EbayHelper.HeaderHelper(oMode, this.EBayItemListView_SplitPanel1);

            this.EBayItemListView_SplitPanel1.addSqlOverfillMember(oHeaderHelper.oHeaderInterneNummerEbayOrAlienItem);
            this.EBayItemListView_SplitPanel1.addSqlOverfillMember(oHeaderHelper.oHeaderVariationenAktiv);

            this.EBayItemListView_SplitPanel1.addSqlOverfillMember("A_A.[fLagerbestand] as Lagerbestand");

            if (oMode.bAngeboteLaufende)
                this.EBayItemListView_SplitPanel1.addSqlOverfillMember("EI.[nQuantity_live] AS [Quantity_live]");

            this.EBayItemListView_SplitPanel1.addSqlOverfillMember("A.[nCheckStatus]");

            string refAColor = resStrings.strStatic_e47b2e4ee1dc4ba1964ed34fbd956c47;
            cylatroListViewExColor oColor = new cylatroListViewExColor(1
                , 0
                , this.EBayItemListView_SplitPanel1.ListViewID
                , refAColor
                , resStrings.strStatic_7efc9f7cdf4e45599c1a077e296b2c7a
                , "");
            oColor.addColor(new cylatroListViewExSubColorObject(1
                , Color.Yellow
                , resStrings.strStatic_a1e711452aaa407d9603e3121af30cde
                , refAColor));
            this.EBayItemListView_SplitPanel1.setListViewColors(new List<cylatroListViewExColor> { oColor });

            this.EBayItemListView_SplitPanel1.addFilter(new cylatroListViewExFilter(resStrings.strStatic_6344b9db5b0b47b68cd5afe9f7692309, oMode.bAngeboteLaufende ? EbayHelper.cSqlFilterLaufendeAngebote : EbayHelper.cSqlFilterAngebotsVorlagenStandard));

            this.Suche_TextBox.initialValue = string.Format(resStrings.strStatic_8a088f89fd7e4d50abaa9fccfe092f69
                , resStrings.strStatic_44940c87aaab4a4d8f8797ecc10a60d4
                , (oMode.bAngeboteLaufende ? resStrings.strStatic_a7ea0be1195548c89201ad59aae99736 : ""));

            cylatroListViewExFilter filter = new cylatroListViewExFilter(resStrings.strStatic_ac13c7d19c11465ba299ce0674d6218b, resStrings.CYLATROControl_SearchString_001, "", Suche_TextBox) { Operation = cylatroListViewExFilterOperation.Contains };
            filter.addWhereSQL(@"((A_I_VK.[fVKNetto] like '%' + @positiveSuche + '%') OR (A.[cArtNr] like '%' + @positiveSuche + '%') OR (A_B.[cBarcode] like '%' + @positiveSuche + '%') OR (EI.[vItemID] like '%' + @positiveSuche + '%')
)
");
            filter.addWhereSQL(@"AND (@negativeSuche = 0
");
            filter.addWhereSQL(@"OR (A_I_VK.[fVKNetto] not like '%' + @negativeSuche + '%') AND (A.[cArtNr] not like '%' + @negativeSuche + '%') AND (A_B.[cBarcode] not like '%' + @negativeSuche + '%') AND (EI.[vItemID] not like '%' + @negativeSuche + '%'))");
            if (oMode.bAngeboteLaufende)
                filter.addWhereSQL(@"AND (EI.[vItemID] IS NOT NULL or E.[nPlattform_live] in (6, 9))
");
            this.EBayItemListView_SplitPanel1.addFilter(filter);

            List<cylatroFilterComboBoxItem> oL = new List<cylatroFilterComboBoxItem>();
            oL.Add(new cylatroFilterComboBoxItem(resStrings.cylatroFilterLvVerfuegbarkeitKeineFilteren, resStrings.cylatroFilterLvVerfuegbarkeit_keineFilteren_description));

            cylatroFilterComboBoxItem oFilterItem = new cylatroFilterComboBoxItem(resStrings.strStatic_6b93e270a3e84b8091ff02ea7db56203, resStrings.cylatroFilterLvVerfuegbarkeit_verkaeuflicheArtikelMitActiveOrWarnungAnzeigen_description);
            oFilterItem.AddSQLWhere(@"Ebay_angebotsvorlage.[nSite] = 0
AND A.[fVKNetto] > '0'
AND E.[nActive]='1'
AND A.[nIstVater]='0'
AND Split.[kVersandkosten] > '0'
AND A.[nCheckStatus] > 0
AND A_A.[fLagerbestand]>='1'");
            oL.Add(oFilterItem);

            oFilterItem = new cylatroFilterComboBoxItem(resStrings.strStatic_04bd4eeff8ab449f921ea5bfdb311bf7, resStrings.strStatic_3cc7ae3abb6b455ebf1af453a0d695c9);
            oFilterItem.AddSQLWhere(@"E.[nActive] = 1
AND A.[nIstVater] = 0");
            oL.Add(oFilterItem);

            this.EBayItemListView_Filter.Items.AddRange(oL.ToArray());
            this.EBayItemListView_Filter.SelectedIndex = 0;
            this.EBayItemListView_SplitPanel1.addFilter(new cylatroListViewExFilter(resStrings.strStatic_eb8755aebdaa4580b026fbdeff1da89f, this.EBayItemListView_Filter));

            this.EBayItemListView_SplitPanel1.DataCountSummary = oMode.bAngeboteLaufende ? resStrings.CYLATROControl_DataCountSummaryWithSelected : resStrings.CYLATROControl_DataCountSummary;
            this.EBayItemListView_SplitPanel1.SummaryControl = this.dataCountLabel;
            this.EBayItemListView_SplitPanel1.refreshData(false);

            this.Description_EbayItems_listView.cylatroObjectType = typeof(cylatroEbay_item2kombi);
            this.Description_EbayItems_listView.SQLFrame = string.Format(resStrings.strStatic_7fb7a63f91e2468486f10e92c3210e5b, AngemeldeterBenutzer.Steuerzone.kSteuerzone);
            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>();
            headers.Add(new cylatroListViewExHeader(1, 0, resStrings.strStatic_fc3311b934484cad914f0da807b84cc2, resStrings.strStatic_19f3d3a553e84b6294e2652c4f2c5c42) { Size = 325, StdOrderBy = OrderBy.SortierungAufsteigend });
            headers.Add(new cylatroListViewExHeader(2, 0, resStrings.strStatic_dc4918d72535455fb4caf911314fbbd1, resStrings.strStatic_1b5e3156a2ff437396e0daacb8735166) { RoundHeader = true, RoundAnzahlStellen = 2 });
            headers.Add(new cylatroListViewExHeader(3, 0, resStrings.strStatic_5d8b5c8eae754810ad6c4e0185c405cf, resStrings.strStatic_42c6c98a64c941adb315850b597208fe) { RoundHeader = true, RoundAnzahlStellen = 2, ValidateNumber = cylatroListViewExHeader.NumberValidation.onlyPositive, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroNumber });
            headers.Add(new cylatroListViewExHeader(4, 0, resStrings.strStatic_48ef10d4047e4f249b9a0bb28bb8bd5a, resStrings.strStatic_16a5c4de4d214c078a29817a574937c0) { RoundHeader = true, RoundAnzahlStellen = 0, Size = 130 });
            headers.Add(quantity_Color_Header = new cylatroListViewExHeader(5, 0, resStrings.strStatic_13eefcc33e6f4ae5b2da6c44f0ddedcd, resStrings.strStatic_f63311d972ef4b43ae8ed315c15bfca8) { ValidateNumber = cylatroListViewExHeader.NumberValidation.onlyPositive, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroNumber, SQLDbType = SqlDbType.Int, RoundHeader = true, RoundAnzahlStellen = 0 });

            this.Description_EbayItems_listView.setListViewHeader(headers);
            this.Description_EbayItems_listView.addSqlOverfillMember("A.[cArtNr]");
            this.Description_EbayItems_listView.addSqlOverfillMember("IsNull([Split].[kVersandkosten], '0') AS [kVersandkosten]");
            this.Description_EbayItems_listView.addSqlOverfillMember("E.[nChecked] AS [Geprüft?]");

            if (oMode.bAngeboteLaufende)
                this.Description_EbayItems_listView.addSqlOverfillMember("EI.[vItemID]");
        }

        private void EBayItemListView_SplitPanel1_DataRefreshed(cylatroDataRefreshed dataRefreshed)
        {
            this.EBayItemListView_SplitPanel1.SelectedIndexChanged -= new EventHandler(this.EBayItemListView_SplitPanel1_SelectedIndexChanged);
            this.EBayItemListView_SplitPanel1.SelectAll(true);
            this.EBayItemListView_SplitPanel1.UnselectAll();
            this.EBayItemListView_SplitPanel1.SelectedIndexChanged += new EventHandler(this.EBayItemListView_SplitPanel1_SelectedIndexChanged);

            List<int> lNotEditableRowIndexes = new List<int>();

            foreach (var item in EBayItemListView_SplitPanel1.DataRowList)
            {
                if (!new string[] { "0", "" }.Contains(((cylatroEbay_item)item.Value).nVariationenAktiv.ToString()))
                {
                    lNotEditableRowIndexes.Add(item.Key);
                }
            }

            EBayItemListView_SplitPanel1.NotEditableRows = lNotEditableRowIndexes;

            highlightNotEditableRows(EBayItemListView_SplitPanel1, new Dictionary<cylatroListViewExHeader, Color>()
            {
                { EBayItemListView_SplitPanel1.GetHeaderByID(oHeaderHelper.oHeaderAngebotsPreis.HeaderID), EBayItemListView_SplitPanel1.EditableCellColor }
            });
        }

        private void EBayItemListView_SplitPanel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EBayItemListView_SplitPanel1.SelectedCYLATROObjects.Count != 0)
            {
                this.Description_EbayItems_listView.deleteFilter(cFilterName);
                this.Description_EbayItems_listView.addFilter(new cylatroListViewExFilter(cFilterName, string.Format("EI.[kItem] = {0}", ((cylatroEbay_item)this.EBayItemListView_SplitPanel1.SelectedCYLATROObjects[0]).kItem)));
                this.Description_EbayItems_listView.refreshData(false);
                return;
            }

            this.Description_EbayItems_listView.ClearDataSet();
        }

        private void EBayItemListView_SplitPanel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi;
            int nColIndex = this.EBayItemListView_SplitPanel1.GetSubItemAt(e.X, e.Y, out lvi);
            if (EBayItemListView_SplitPanel1.NotEditableRows.Contains(lvi.Index) &&
                this.EBayItemListView_SplitPanel1.GetHeaderByIndex(nColIndex).HeaderID == oHeaderHelper.oHeaderAngebotsPreis.HeaderID)
                this.EBayItemListView_SplitPanel1.StartEditing(new TextBox(), lvi, nColIndex, true);
        }

        private void AfterCylatroSubItemEndEditingEvenstockItemListView_SplitPanel1(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            this.SetzeNeueMenge(this.EBayItemListView_SplitPanel1, this.oHeaderHelper.oHeaderAngebotsMenge, (r, p) => ((cylatroEbay_item)r).Quantity = p, e);
            saveChangesToDb(e);
        }

        private void Mengenmaskenderung_listView1_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            SetzeNeueMenge(this.Description_EbayItems_listView, this.quantity_Color_Header, (r, p) => ((cylatroEbay_item2kombi)r).fAnzahl = p, e);
            saveChangesToDb(e);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            using (MassenUpdate oMassenUpdate = new MassenUpdate(mode.takeOverLaufendeAngeboteAngebotsvorlagen(true)))
            {
                oMassenUpdate.ShowDialog();
                if (oMassenUpdate.bExecutedAtLeastOneUpdate)
                {
                    this.EBayItemListView_SplitPanel1.refreshData(false);
                    EBayItemListView_SplitPanel1_SelectedIndexChanged(null, null);
                }
            }
        }

        private void RefreshIconButton_Click(object sender, EventArgs e)
        {
            this.EBayItemListView_SplitPanel1.RefreshAllowed = false;
            this.Suche_TextBox.Text = this.Suche_TextBox.initialValue;
            this.EBayItemListView_Filter.SelectedIndex = 0;
            this.EBayItemListView_SplitPanel1.RefreshAllowed = true;
            this.EBayItemListView_SplitPanel1.refreshData(false);
        }

        private void saveChangesToDb(cylatroSubItemEndEditingEventArgs e)
        {
            cylatroEbay_item asEbayItem = e.Object as cylatroEbay_item;
            cylatroEbay_item2kombi asEbayItem2Kombi = e.Object as cylatroEbay_item2kombi;
            bool isEbayItem = asEbayItem != default(cylatroEbay_item);
            bool isEbayItem2Kombi = asEbayItem2Kombi != default(cylatroEbay_item2kombi);
            int kItem = isEbayItem ? asEbayItem.kItem : asEbayItem2Kombi.kItem;

            bool isEbayItemAndAngebotsPreis =
                isEbayItem && e.Header.HeaderID == oHeaderHelper.oHeaderAngebotsPreis.HeaderID;
            bool isEbayItem2KombiAndQuantity =
                isEbayItem2Kombi && e.Header.HeaderID == quantity_Color_Header.HeaderID;

            if (isEbayItem2Kombi)
                e.Object.GetProperty("InnenBeliebiger").ColumnDataType = SqlDbType.Float;

            e.Object.updateInDB();

            e.Object.logUpdateInDb(LogMessageBuilder.concat(
                mode.cDescription,
                string.Format(respositoryEbayStructs.strStatic_0088ef38428c46cbbb33ac47b2a960e6, LogMessageBuilder.isolate(e.Header.Name))));

            if (isEbayItem2Kombi)
                e.Object.GetProperty("InnenBeliebiger").ColumnDataType = SqlDbType.Int;

            if (mode.bAngeboteLaufende)
                cylatroEbay_geaenderte_laufende_angebote.TrackChangesForEbayItem(
                    kItem,
                    isEbayItem
                        ? (isEbayItemAndAngebotsPreis ? ChangeGroup.PreisUndTainingsZusaetze : ChangeGroup.Lagerbestand)
                        : (isEbayItem2KombiAndQuantity ? ChangeGroup.Variationsbestand : ChangeGroup.VariationsbestandKomplett));
        }

        private void highlightNotEditableRows(cylatroListViewEx lv, Dictionary<cylatroListViewExHeader, Color> dctHeadersToColors)
        {
            foreach (int iIndex in lv.NotEditableRows)
            {
                foreach (var kvp in dctHeadersToColors)
                {
                    var sub = lv.getLVI(iIndex).SubItems[kvp.Key.Sort];
                    sub.BackColor = kvp.Value;
                }
            }
        }
        private void SetzeNeueMenge(cylatroListViewEx lv, cylatroListViewExHeader h, Action<prireTec.cylatroObject, int> oSetMenge, cylatroSubItemEndEditingEventArgs e)
        {
            if (e.Header.HeaderID != h.HeaderID)
                return;

            int nNewMenge;
            Int32.TryParse(e.DisplayText, out nNewMenge);

            // If VariationenAktiv
            if (e.Object is cylatroEbay_item && ((cylatroEbay_item)e.Object).VariationenAktiv)
            {
                nNewMenge = 0;
            }
            else if (mode.bAngeboteLaufende
                && (EbayHelper.AdjustQuantity(
                    nNewMenge, new jallaZa(e.Object.GetInt32OrDefault("kArtikel", -1)), out nNewMenge, 0)))
            {
                cylatroMessageBox.Show(
                    EbayHelper.getFehlermeldungMengeVerfuegbar(h.Name)
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation
                    , MessageBoxDefaultButton.Button1);
            }

            lv.getLVI(e.Index).SubItems[e.Header.Sort].Text = nNewMenge.ToString();
            oSetMenge(e.Object, nNewMenge);
            e.DisplayText = nNewMenge.ToString();
        }
    }
}
